// Stand-in for the Microsoft.Office.Interop.PowerPoint primary interop assembly: only the members 004 (File, Macro)
// calls, as plain managed interfaces. The stand-in PowerPoint host implements them.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface _Application
    {
        Presentation ActivePresentation { get; }

        string Version { get; }

        object Run(string MacroName, params object[] safeArrayOfParams);
    }

    public interface Application : _Application
    {
    }

    public interface Presentation
    {
        string Name { get; }

        string Path { get; }

        string FullName { get; }

        object CustomDocumentProperties { get; }

        void Save();

        void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts);
    }

    public enum PpSaveAsFileType
    {
        ppSaveAsPresentation = 1,
        ppSaveAsDefault = 11,
        ppSaveAsOpenXMLPresentation = 24,
        ppSaveAsOpenXMLPresentationMacroEnabled = 25
    }
}
