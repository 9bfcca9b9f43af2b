// Stand-in for Word (Microsoft.Office.Interop.Word.Application and Document) with one document open from a real
// .docx/.docm file. Run records the macro call and runs nothing, since the stand-in has no VBA.
using System.Collections.Generic;
using W = Microsoft.Office.Interop.Word;

namespace StandIn.OfficeHosts
{
    public sealed class WordApplication : W.Application
    {
        private readonly List<string> _macroCalls = new List<string>();

        public WordApplication(string path)
        {
            ActiveDocument = new WordDocument(path);
            Version = "16.0";
        }

        public W.Document ActiveDocument { get; private set; }

        public string Version { get; private set; }

        /// <summary>The names of the macros Run was asked to run, in order.</summary>
        public IList<string> MacroCalls
        {
            get { return _macroCalls.AsReadOnly(); }
        }

        /// <summary>
        /// Only the macro name is recorded; all thirty arguments are ignored and null is returned,
        /// whereas Word runs the macro and returns its result.
        /// </summary>
        public object Run(string MacroName, object varg1, object varg2, object varg3, object varg4, object varg5, object varg6, object varg7, object varg8, object varg9, object varg10,
            object varg11, object varg12, object varg13, object varg14, object varg15, object varg16, object varg17, object varg18, object varg19, object varg20,
            object varg21, object varg22, object varg23, object varg24, object varg25, object varg26, object varg27, object varg28, object varg29, object varg30)
        {
            _macroCalls.Add(MacroName);
            return null;
        }
    }

    public sealed class WordDocument : PackageDocument, W.Document
    {
        public WordDocument(string path) : base(path)
        {
        }

        public W.WdDocumentKind Kind
        {
            get { return W.WdDocumentKind.wdDocumentNotSpecified; }
        }

        /// <summary>
        /// Only FileName is used; Word also applies the file format, passwords and the other save
        /// options.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword,
            ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter,
            ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            SaveAs((string)FileName);
        }
    }
}
