using System;

namespace Brametix.Global.Utilities.Enumerations
{
    /// <summary>
    /// The system name of an enumeration value.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class SystemNameAttribute : Attribute
    {
        public SystemNameAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
