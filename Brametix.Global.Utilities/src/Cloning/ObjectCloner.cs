using System;
using System.Collections.Generic;
using System.Linq;
using Brametix.Global.Utilities.Collections;

namespace Brametix.Global.Utilities.Cloning
{
    /// <summary>
    /// Provides helper functions for cloning objects.
    /// </summary>
    public static class ObjectCloner
    {
        /// <summary>
        /// Copies the specified properties from the source object to the destination object.
        /// </summary>
        /// <typeparam name="T">Type of object clone.</typeparam>
        /// <param name="properties">The properties to copy.</param>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="suppressErrors">if set to <c>true</c> properties missing on the type are skipped.</param>
        public static void CopyProperties<T>(IEnumerable<string> properties, T source, T destination, bool suppressErrors = false) where T : class
        {
            // Count() enumerates the whole sequence. A null or empty list returns before the null
            // checks, so null source and destination are accepted in that case.
            if (properties == null || properties.Count() < 1)
                return;

            if (source == null)
                throw new ArgumentNullException("source");

            if (destination == null)
                throw new ArgumentNullException("destination");

            // Properties are looked up on the static type T, not on the runtime type, so
            // properties that exist only on a subclass are not found.
            Type type = typeof(T);

            foreach (string propertyName in properties)
            {
                // The "this" name refers to an indexer, which has no single value to copy, so it
                // is rejected.
                if (propertyName.Equals("this"))
                    throw new Exception("The 'this' property is not supported.");

                // GetProperty throws AmbiguousMatchException when several properties share the
                // name, for example when a property is hidden in a derived type.
                System.Reflection.PropertyInfo property =
                                type.GetProperty(propertyName);

                if ( property == null && !suppressErrors )
                    throw new Exception(
                            string.Format(
                                          "Type '{0}' does not have property '{1}'.",
                                          type,
                                          propertyName
                                          )
                                        );

                // Read-only properties are skipped without an error. A property with no getter
                // throws inside GetValue.
                if (property != null && property.CanWrite)
                {
                    // Only the reference is copied, so reference-type values end up shared between
                    // source and destination.
                    property.SetValue(destination, property.GetValue(source, null), null);
                }
            }
        }


        /// <summary>
        /// Return a collection of all properties of a given object type.
        /// </summary>
        /// <typeparam name="T">Type of object.</typeparam>
        /// <returns><see cref="IEnumerable&lt;string&gt;"/></returns>
        public static IEnumerable<string> GetProperties<T>() where T : class
        {
            List<string> names = new List<string>();
            Type type = typeof(T);

            // Only public instance properties are listed, including inherited ones and indexers.
            // Indexers show up as "Item", which CopyProperties will reject.
            foreach (System.Reflection.PropertyInfo pi in type.GetProperties())
                names.Add(pi.Name);

            return names;
        }
    }
}
