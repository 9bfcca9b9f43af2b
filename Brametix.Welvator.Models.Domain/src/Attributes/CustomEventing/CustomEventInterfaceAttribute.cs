/*
 * Links members of the CustomEventName enum to an interface type and a method name. Each enum
 * field carries this attribute, and the static helpers read it back by reflection. The
 * constructor's checks mean any instance found on a field holds an interface type and a non-empty
 * method name.
 */
using System;
using Brametix.Welvator.Models.Domain.Enums.CustomEventing;

namespace Brametix.Welvator.Models.Domain.Attributes.CustomEventing
{
    /// <summary>
    /// Attribute definition
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class CustomEventInterfaceAttribute : Attribute
    {            
        private Type _interfaceType;
        private string _methodName;

        public Type InterfaceType
        {
            get { return _interfaceType; }
        }

        public string MethodName
        {
            get { return _methodName; }
        }

        public CustomEventInterfaceAttribute(Type interfaceType, string methodName)
        {            
            if (interfaceType == null)
            {
                throw new ArgumentNullException("interfaceType");
            }

            if (!interfaceType.IsInterface)
            {
                throw new ArgumentException("Must be an interface type.", "interfaceType");
            }

            if (string.IsNullOrEmpty(methodName))
            {
                throw new ArgumentNullException("methodName");
            }

            _interfaceType = interfaceType;
            _methodName = methodName;
        }

        /// <summary>
        /// Looks up the enum field with the same name as the value and returns the first attribute
        /// of this exact type, ignoring inheritance. A field without the attribute throws
        /// InvalidOperationException. A value that matches no named member makes Enum.GetName
        /// return null, and GetField then throws.
        /// </summary>
        public static CustomEventInterfaceAttribute GetAttribute(CustomEventName name)
        {
            Type t = name.GetType();
            object[] attributes = t.GetField(Enum.GetName(t, name)).GetCustomAttributes(typeof(CustomEventInterfaceAttribute), false);
            if (attributes.Length > 0)
            {
                return (CustomEventInterfaceAttribute)attributes[0];
            }
            else
            {
                throw new InvalidOperationException(string.Format("{0}.{1} does not have the CustomEventInterfaceAttribute.", t, Enum.GetName(t, name)));
            }
        }

        /// <summary>
        /// Each of these helpers repeats the full reflection lookup on every call.
        /// </summary>
        public static Type GetInterfaceType(CustomEventName name)
        {
            return CustomEventInterfaceAttribute.GetAttribute(name).InterfaceType;
        }

        public static string GetMethodName(CustomEventName name)
        {
            return CustomEventInterfaceAttribute.GetAttribute(name).MethodName;
        }
    }
}
