/*
 * Runs a handler method found by reflection on a new instance of a configured type, and wraps any
 * failure in a CustomEventException carrying the event name. Both Invoke overloads first check
 * that Type and Handler are set. Each call then creates a fresh instance with
 * Activator.CreateInstance, so no handler state carries over between calls.
 */
namespace Brametix.Welvator.Models.Domain.Entities.CustomEventing
{
    using System;
    using System.Reflection;
    using Brametix.Welvator.Models.Domain.Enums.CustomEventing;
    using Brametix.Welvator.Models.Domain.Exceptions.CustomEventing;

    public class CustomEvent
    {
        public CustomEventName Name { get; set; }
        public Type Type { get; set; }
        public MethodInfo Handler { get; set; }
        public T Invoke<T>(params Object[] parameters)
        {
            EnsureProperties();

            T result = default(T);
            try
            {
                // If the handler returns null and T is a value type, the cast throws inside the
                // try, so that case also surfaces as a CustomEventException.
                result = (T)Handler.Invoke( Activator.CreateInstance( Type ), parameters );
            }
            catch( Exception ex )
            {
                throw new CustomEventException( Name, ex );
            }
            return result;
        }

        public void Invoke(params Object[] parameters)
        {
            EnsureProperties();

            try
            {
                Handler.Invoke( Activator.CreateInstance( Type ), parameters );
            }
            catch( Exception ex )
            {
                throw new CustomEventException( Name, ex );
            }
        }

        /// <summary>
        /// Runs before the try in both overloads, so a missing Type or Handler reaches the caller
        /// as an unwrapped InvalidOperationException.
        /// </summary>
        private void EnsureProperties()
        {
            if( Type == null )
            {
                throw new InvalidOperationException( "Type property cannot be null." );
            }
            if( Handler == null )
            {
                throw new InvalidOperationException( "Handler property cannot be null." );
            }
        }
    }
}
