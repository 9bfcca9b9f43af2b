// Stand-in for Microsoft.Office.Core (office.dll): custom document properties as 004, 005 and 007 call them.
// StandIn.Office.DocumentPropertyCollection is the concrete implementation the stand-in hosts share.
using System.Collections;

namespace Microsoft.Office.Core
{
    public enum MsoDocProperties
    {
        msoPropertyTypeNumber = 1,
        msoPropertyTypeBoolean = 2,
        msoPropertyTypeDate = 3,
        msoPropertyTypeString = 4,
        msoPropertyTypeFloat = 5
    }

    public enum MsoTriState
    {
        msoTriStateMixed = -2
    }

    public interface DocumentProperties : IEnumerable
    {
        /// <summary>By name (case-insensitive) or 1-based position; throws ArgumentException when missing.</summary>
        DocumentProperty this[object Index] { get; }

        DocumentProperty Add(string Name, bool LinkToContent, object Type, object Value, object LinkSource);
    }

    public interface DocumentProperty
    {
        string Name { get; }

        object Value { get; set; }

        void Delete();
    }
}
