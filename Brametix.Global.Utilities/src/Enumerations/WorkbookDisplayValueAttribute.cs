using System;

namespace Brametix.Global.Utilities.Enumerations
{
    /// <summary>
    /// The text shown for an enumeration value in a workbook.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class WorkbookDisplayValueAttribute : Attribute
    {
        public WorkbookDisplayValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
