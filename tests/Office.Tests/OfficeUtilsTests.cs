/*
 * Checks OfficeUtils on files from Files. It must identify a Project file, write the integration
 * properties, which are read back through OfficeHelper, and work through a stream. Excel, Word and
 * PowerPoint paths throw at construction with the licence error. A plain text file gets no
 * document type, and property calls on it have no effect.
 */
using System;
using System.IO;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Office.Domain.General;
using Brametix.Welvator.Office.Utilities;
using Xunit;

namespace Office.Tests
{
    /// <summary>
    /// OfficeUtils stamps Project files and stops at the Aspose licence check for the rest.
    /// </summary>
    public class OfficeUtilsTests
    {
        [Fact]
        public void ProjectFileGetsTheIntegrationProperties()
        {
            string mpp = Files.Mpp();
            OfficeUtils utils = new OfficeUtils(mpp);

            // Traced by the asserts: 7 lands in DeliverableID because the type is Deliverable, 42
            // in ProjectID and 0 in TemplateLibraryID, and ActivityID stays 0. With template
            // library 0, refresh on open is ASK and the save choice is NO.
            utils.SetCustomPropertiesForOfficeIntegration(7, 42, 0, DocumentType.Deliverable, "http://127.0.0.1:8080/", true);

            Assert.Equal(OfficeDocumentType.Project, utils.DocumentType);
            Assert.Equal("http://127.0.0.1:8080/", OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_Server"));
            Assert.Equal(42, OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_ProjectID"));
            Assert.Equal(7, OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_DeliverableID"));
            Assert.Equal(0, OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_ActivityID"));
            Assert.Equal(0, OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_TemplateLibraryID"));
            Assert.Equal("NO", OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_SaveFinishToDeadlineOnSave"));
            Assert.Equal("ASK", OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_RefreshPlanOnOpen"));
        }

        [Fact]
        public void APropertySetThroughAStreamReadsBackFromIt()
        {
            byte[] plan = File.ReadAllBytes(Files.Mpp());
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(plan, 0, plan.Length);
                // The path points at no file, since Files.Path creates only the folder, so the
                // property must round-trip through the stream holding the plan's bytes.
                OfficeUtils utils = new OfficeUtils(Files.Path("plan.mpp"), stream);

                utils.SetCustomProperty("Owner", "Ada");

                Assert.Equal("Ada", utils.GetCustomProperty("Owner"));
            }
        }

        [Fact]
        public void RestampingKeepsTheSavedChoiceAndAPlanFromATemplateRefreshesOnFirstDownload()
        {
            string mpp = Files.Mpp();
            // YES is set first, to check that restamping leaves the saved choice alone.
            OfficeHelper.SetCustomProperty(mpp, "ELVABEX_SYS_SaveFinishToDeadlineOnSave", "YES");

            // RelatedFile sends 9 to RelatedFileID and leaves DeliverableID at 0. The nonzero
            // template library 5 makes RefreshPlanOnOpen INITIALDOWNLOAD instead of ASK.
            new OfficeUtils(mpp).SetCustomPropertiesForOfficeIntegration(9, 42, 5, DocumentType.RelatedFile, "http://127.0.0.1:8080/", true);

            Assert.Equal(9, OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_RelatedFileID"));
            Assert.Equal(0, OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_DeliverableID"));
            Assert.Equal(5, OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_TemplateLibraryID"));
            Assert.Equal("YES", OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_SaveFinishToDeadlineOnSave"));
            Assert.Equal("INITIALDOWNLOAD", OfficeHelper.GetCustomProperty(mpp, "ELVABEX_SYS_RefreshPlanOnOpen"));
        }

        [Fact]
        public void ExcelWordAndPowerPointStopAtTheLicenceCheckEveryTime()
        {
            // Only the docx exists on disk; the xlsx and pptx paths have no file behind them, yet
            // all three are expected to fail the same way.
            string[] paths = { Files.Path("budget.xlsx"), Files.Docx(), Files.Path("slides.pptx") };

            // No toolkit is ever licensed, so every call (the fourth and later too) stops at the
            // first SetLicense, Cells'.
            for (int round = 0; round < 2; round++)
            {
                foreach (string path in paths)
                {
                    // Two rounds give six constructions, and each must throw FileNotFoundException
                    // naming the Cells licence file.
                    Exception error = Record.Exception(() => new OfficeUtils(path));
                    Assert.IsType<FileNotFoundException>(error);
                    Assert.StartsWith("Aspose.Cells: the licence file", error.Message);
                }
            }
        }

        [Fact]
        public void FileOfNoOfficeTypeIsIgnored()
        {
            OfficeUtils utils = new OfficeUtils(Files.Text("notes.txt", "notes"));

            // The text file has no Office type, so DocumentType stays null. Setting, saving and
            // reading a property all run without effect, and the read gives null.
            utils.SetCustomProperty("Owner", "Ada");
            utils.Save();

            Assert.Null(utils.DocumentType);
            Assert.Null(utils.GetCustomProperty("Owner"));
        }
    }
}
