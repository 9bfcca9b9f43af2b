// Stand-in for the Microsoft.Office.Interop.Word primary interop assembly: only the members 004 (File, Macro) calls,
// as plain managed interfaces (Run by value, as 004 passes its arguments). The stand-in Word host implements them.
namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        Document ActiveDocument { get; }

        string Version { get; }

        /// <summary>
        /// Word's interop declares varg1 to varg30 as optional ref parameters, but here each is a
        /// required argument.
        /// </summary>
        object Run(string MacroName, object varg1, object varg2, object varg3, object varg4, object varg5, object varg6, object varg7, object varg8, object varg9, object varg10,
            object varg11, object varg12, object varg13, object varg14, object varg15, object varg16, object varg17, object varg18, object varg19, object varg20,
            object varg21, object varg22, object varg23, object varg24, object varg25, object varg26, object varg27, object varg28, object varg29, object varg30);
    }

    public interface Application : _Application
    {
    }

    public interface Document
    {
        string Name { get; }

        string Path { get; }

        string FullName { get; }

        WdDocumentKind Kind { get; }

        object CustomDocumentProperties { get; }

        void Save();

        /// <summary>
        /// All sixteen arguments are required here, while Word's interop marks them optional.
        /// </summary>
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword,
            ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter,
            ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
    }

    public enum WdDocumentKind
    {
        wdDocumentNotSpecified = 0,
        wdDocumentEmail = 2
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatXMLDocument = 12,
        wdFormatXMLDocumentMacroEnabled = 13
    }
}
