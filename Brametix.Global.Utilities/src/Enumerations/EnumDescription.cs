using System;
using System.ComponentModel;
using System.Reflection;

namespace Brametix.Global.Utilities.Enumerations
{
    /// <summary>
    /// Extension to Enum classes to provide enum description attribute.
    /// </summary>
    public static class EnumDescription
    {
        /// <summary>
        /// Gets the enum description attribute from an enum.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static string GetDescription(Enum value)
        {
            // A value with no named member, such as a flags combination or a number outside the
            // enum, gives a null field, and then falls back to its string form.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
                return value.ToString();

            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Falls back to the member name when no Description attribute is set.
            if (attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
    }
}
