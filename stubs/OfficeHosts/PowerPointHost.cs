// Stand-in for PowerPoint (Microsoft.Office.Interop.PowerPoint.Application and Presentation) with one presentation open
// from a real .pptx/.pptm file. Run records the macro call ("<presentation>!<macro>") and runs nothing.
using System.Collections.Generic;
using Microsoft.Office.Core;
using P = Microsoft.Office.Interop.PowerPoint;

namespace StandIn.OfficeHosts
{
    public sealed class PowerPointApplication : P.Application
    {
        private readonly List<string> _macroCalls = new List<string>();

        public PowerPointApplication(string path)
        {
            ActivePresentation = new PowerPointPresentation(path);
            Version = "16.0";
        }

        public P.Presentation ActivePresentation { get; private set; }

        public string Version { get; private set; }

        /// <summary>The names of the macros Run was asked to run, in order.</summary>
        public IList<string> MacroCalls
        {
            get { return _macroCalls.AsReadOnly(); }
        }

        public object Run(string MacroName, params object[] safeArrayOfParams)
        {
            _macroCalls.Add(MacroName);
            return null;
        }
    }

    public sealed class PowerPointPresentation : PackageDocument, P.Presentation
    {
        public PowerPointPresentation(string path) : base(path)
        {
        }

        public void SaveAs(string FileName, P.PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            SaveAs(FileName);
        }
    }
}
