/*
 * Checks OfficeHelper's extension tests and its custom-property reads and writes on files built by
 * Files. Properties are written through the static helpers or through an instance opened on a path
 * or a stream, then read back either way. The tests compare OOXML packages with legacy binary
 * files: a docx returns strings, and empty for a missing name, while an xls returns the stored
 * type, and null. Names match without regard to case, and unreadable files must throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using Brametix.Welvator.Office.Utilities;
using Xunit;

namespace Office.Tests
{
    /// <summary>
    /// File type checks and custom properties of OOXML and legacy files.
    /// </summary>
    public class OfficeHelperTests
    {
        [Fact]
        public void TellsFileTypesApartAndKeepsCustomPropertiesOfOoxmlAndLegacyFiles()
        {
            // The trailing space and upper case still pass as a Word extension.
            Assert.True(OfficeHelper.IsValidWordFile("a.DOCX ", true, true));
            Assert.False(OfficeHelper.IsValidWordFile("a.doc", false, true));
            Assert.True(OfficeHelper.IsValidExcelFile("a.xls", true, false));
            Assert.True(OfficeHelper.IsValidPowerPointFile("a.ppt"));
            Assert.True(OfficeHelper.IsValidProjectFile("a.MPP"));
            Assert.True(OfficeHelper.IsValidOutlookFile("a.msg"));
            // A .msg passes the Outlook check yet fails IsValidOfficeFile with both flags true.
            Assert.False(OfficeHelper.IsValidOfficeFile("a.msg", true, true));
            Assert.False(OfficeHelper.IsValidMSOfficeFile("a.txt"));

            string docx = Files.Docx();
            string xls = Files.Xls();

            foreach (string path in new[] { docx, xls })
            {
                OfficeHelper.SetCustomProperties(path, new Dictionary<string, object> { { "Owner", "Ada" }, { "Revision", 3 } });
                // Reading each file after the write confirms that the write left it readable.
                OfficeHelper.CheckOfficeFileForReadability(path);
            }

            // The lookup by owner finds Owner. The docx returns the int 3 as the string "3", while
            // the xls keeps it an int.
            Assert.Equal("Ada", OfficeHelper.GetCustomProperty(docx, "owner"));
            Assert.Equal("3", OfficeHelper.GetCustomProperty(docx, "Revision"));
            Assert.Equal("Ada", OfficeHelper.GetCustomProperty(xls, "owner"));
            Assert.Equal(3, OfficeHelper.GetCustomProperty(xls, "Revision"));

            // The property the write did not touch keeps its type.
            using (Package package = Package.Open(docx, FileMode.Open, FileAccess.Read))
            {
                string custom = new StreamReader(package.GetPart(new Uri("/docProps/custom.xml", UriKind.Relative)).GetStream()).ReadToEnd();
                Assert.Contains("<vt:ui4>12</vt:ui4>", custom);
            }
        }

        [Fact]
        public void MissingPropertyIsEmptyForOoxmlAndNullForLegacyFiles()
        {
            Assert.Equal(string.Empty, OfficeHelper.GetCustomProperty(Files.Docx(), "Owner"));
            Assert.Null(OfficeHelper.GetCustomProperty(Files.Xls(), "Owner"));
        }

        [Fact]
        public void PropertyFoundWithoutCaseTakesAValueOfAnotherType()
        {
            foreach (string path in new[] { Files.Docx(), Files.Xls() })
            {
                OfficeHelper.SetCustomProperty(path, "Revision", "draft");
                // REVISION matches the existing Revision, so it is overwritten with an int of
                // another type. Reading revision then gives 4, as a string from the docx and an
                // int from the xls.
                OfficeHelper.SetCustomProperty(path, "REVISION", 4);

                using (OfficeHelper helper = new OfficeHelper(path))
                {
                    Assert.Equal(path.EndsWith(".docx") ? (object)"4" : 4, helper.GetCustomProperty("revision"));
                }
            }
        }

        [Fact]
        public void UnreadableFilesThrow()
        {
            string docx = Files.Text("broken.docx", "not a package");
            string xls = Files.Text("broken.xls", "not a storage");

            Assert.ThrowsAny<Exception>(() => OfficeHelper.CheckOfficeFileForReadability(docx));
            // Text in an .xls must fail with IOException on both get and set, while the bad docx
            // only has to throw some exception.
            Assert.Throws<IOException>(() => OfficeHelper.GetCustomProperty(xls, "Owner"));
            Assert.Throws<IOException>(() => OfficeHelper.SetCustomProperty(xls, "Owner", "Ada"));
        }

        [Fact]
        public void StreamOfALegacyFileIsRewrittenOnSave()
        {
            MemoryStream stream = new MemoryStream(File.ReadAllBytes(Files.Xls()));

            // The stream-based helper must write the changed storage back into the same stream
            // when Save is called.
            using (OfficeHelper helper = new OfficeHelper(stream, "budget.xls", false))
            {
                helper.SetCustomProperty("Owner", "Ada");
                helper.Save();
            }

            // After saving, the stream is left at 0, so a new helper reads it from the start
            // without a seek.
            Assert.Equal(0, stream.Position);
            using (OfficeHelper helper = new OfficeHelper(stream, "budget.xls"))
            {
                Assert.Equal("Ada", helper.GetCustomProperty("Owner"));
            }
        }
    }
}
