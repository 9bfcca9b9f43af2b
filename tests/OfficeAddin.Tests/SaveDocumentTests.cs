using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms;
using AddinFile = Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms.Helpers.File;
using Brametix.Welvator.Models.Domain.Enums;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using StandIn.Office;
using StandIn.Office.Excel;
using StandIn.OfficeHosts;
using Xunit;

namespace OfficeAddin.Tests
{
    /// <summary>
    /// Each test drives the save dialog through the handler passed to Desk.Save, reacting to each
    /// form it is given.
    /// </summary>
    public class SaveDocumentTests
    {
        /// <summary>The document's item is loaded, and Save runs the macros, links the file, saves and uploads it as a new version.</summary>
        [Theory]
        [InlineData("Plan.docx", 200, true)]
        [InlineData("Schedule.xlsx", 300, false)]
        [InlineData("Review.pptx", 301, false)]
        public void Save_LinkedDocument_ServerHoldsNewVersion(string sample, int documentId, bool isDeliverable)
        {
            using (Desk desk = new Desk())
            {
                string file = desk.Open(sample);
                bool saved = false, confirmed = false;
                desk.Save(form =>
                {
                    // The flag makes Save clicked only once; clicking again on a later loaded form
                    // would add a second version, and Single below would fail.
                    if (!saved && Desk.Loaded(form))
                    {
                        saved = true;
                        Desk.Click(form, "btnSave");
                    }
                    else if (form is ConfirmDialog)
                    {
                        confirmed = true;
                        Desk.Click(form, "btnOK");
                    }
                });

                Assert.Empty(desk.Errors);
                // Activity 301 is already complete: the user is asked before another version is saved.
                Assert.Equal(documentId == 301, confirmed);
                var version = desk.Service.Versions.Single();
                // Comparing tuples shows all three fields at once when one of them differs.
                Assert.Equal(Tuple.Create(isDeliverable, documentId, sample), Tuple.Create(version.IsDeliverable, version.DocumentID, version.FileName));
                Assert.Equal(File.ReadAllBytes(file), version.Content);
                var saved2 = new PackageDocument(file).Properties;
                // Only one of the two ids is set: a deliverable's id goes in DeliverableID and an
                // activity's in ActivityID, with the other left at 0.
                Assert.Equal(isDeliverable ? documentId : 0, saved2["ELVABEX_SYS_DeliverableID"].Value);
                Assert.Equal(isDeliverable ? 0 : documentId, saved2["ELVABEX_SYS_ActivityID"].Value);
                // PowerPoint macro names are qualified with the presentation's file name and "!";
                // Word and Excel use the bare name.
                string prefix = desk.Host is PowerPointApplication ? sample + "!" : string.Empty;
                Assert.Equal(new[] { prefix + "ELVABEX_BeforeSave", prefix + "ELVABEX_AfterSave" }, MacroCalls(desk.Host));
            }
        }

        /// <summary>Save &amp; Send saves the version, then opens an Outlook mail with the file attached and a link to the item.</summary>
        [Theory]
        [InlineData("Plan.docx", "DD", 200, "DeliverableDocument", "Project Plan")]
        [InlineData("Schedule.xlsx", "AD", 300, "ActivityDocument", "Draft Schedule")]
        public void SaveAndSend_LinkedDocument_MailLinksItemWithFileAttached(string sample, string page, int documentId, string label, string item)
        {
            using (Desk desk = new Desk())
            {
                desk.Open(sample);
                // DisplayedItems is static and keeps mails from earlier tests, so only mails added
                // after this count are checked.
                int mailsBefore = ApplicationClass.DisplayedItems.Count;
                bool clicked = false;
                desk.Save(form =>
                {
                    if (!clicked && Desk.Loaded(form))
                    {
                        clicked = true;
                        Desk.Click(form, "btnSaveandSend");
                    }
                });

                Assert.Empty(desk.Errors);
                Assert.Single(desk.Service.Versions);
                OutlookMailItem mail = ApplicationClass.DisplayedItems.Skip(mailsBefore).Single();
                Assert.StartsWith(item + ", Anna Owner (", mail.Subject);
                Assert.EndsWith(") - Sample Project", mail.Subject);
                // The page is DD for a deliverable and AD for an activity; PID=100 is the sample
                // project.
                Assert.Contains(desk.Server.Url + "?P=" + page + "&PID=100&DID=" + documentId, mail.HTMLBody);
                Assert.Contains(desk.Module.Arm.GetString(label) + ": " + item + "<br/>", mail.HTMLBody);
                Assert.Equal(sample, mail.Attachments.Cast<Attachment>().Single().FileName);
                Assert.True(File.Exists(mail.DisplayedFile));
            }
        }

        /// <summary>An Outlook mail linked to nothing goes through Save To first; Change… then picks another item, which gets the version.</summary>
        [Fact]
        public void Change_MailWithoutLink_VersionGoesToItemPickedLast()
        {
            using (Desk desk = new Desk())
            {
                desk.Open("Note.msg");
                // step 0 to 2 is the first Save To pass, which picks Draft Schedule; 3 follows
                // Change; 3 to 5 is the second pass, which picks Project Plan; 6 follows Save.
                int step = 0;
                desk.Save(form =>
                {
                    // The same Save To form can come back several times, so step decides whether
                    // Go has already been clicked on this pass.
                    if (form is SaveTo && (step == 0 || step == 3))
                    {
                        step++;
                        Desk.Find<TextBox>(form, "txtServerUrl").Text = desk.Server.Url;
                        Desk.Click(form, "btnGo");
                    }
                    else if (form is SaveTo && (step == 1 || step == 4) && Desk.Find<ListView>(form, "lvDocuments").Items.Count > 0)
                    {
                        step++;
                        // The list fills its group, with all three columns in view.
                        Assert.Equal(Desk.Find<GroupBox>(form, "gbDocuments").DisplayRectangle, Desk.Find<ListView>(form, "lvDocuments").Bounds);
                        // step has already been incremented: 2 picks Draft Schedule on the first
                        // pass, 5 picks Project Plan on the second.
                        string name = step == 2 ? "Draft Schedule" : "Project Plan";
                        // The item's name is in column 2.
                        Desk.Find<ListView>(form, "lvDocuments").Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == name).Selected = true;
                        Desk.Click(form, "btnOK");
                    }
                    else if (step == 2 && Desk.Loaded(form) && Desk.Find<TextBox>(form, "txtActivity").Text == "Draft Schedule")
                    {
                        step++;
                        Desk.Click(form, "btnChange");
                    }
                    else if (step == 5 && Desk.Loaded(form) && !Desk.Find<TextBox>(form, "txtActivity").Visible)
                    {
                        step++;
                        Desk.Click(form, "btnSave");
                    }
                });

                Assert.Empty(desk.Errors);
                // Reaching 6 proves every step ran, in order.
                Assert.Equal(6, step);
                var version = desk.Service.Versions.Single();
                Assert.Equal(Tuple.Create(true, 200), Tuple.Create(version.IsDeliverable, version.DocumentID));
                Assert.StartsWith("Schedule review notes", version.FileName);
                Assert.EndsWith(".msg", version.FileName);
                // A mail has no document properties: the link is kept by the add-in.
                Assert.Equal("200", desk.Module.Properties["ELVABEX_SYS_DeliverableID"]);
                Assert.Equal("0", desk.Module.Properties["ELVABEX_SYS_ActivityID"]);
            }
        }

        /// <summary>A file over the server's size limit is not uploaded; the user is told and the dialog stays open.</summary>
        [Fact]
        public void Save_FileOverSizeLimit_NotUploaded()
        {
            using (Desk desk = new Desk())
            {
                desk.Open("Plan.docx");
                // The limit is set low enough that the sample file exceeds it.
                desk.Service.Data.Settings["MaxFileUploadSize"] = "100";
                bool clicked = false;
                desk.Save(form =>
                {
                    if (!clicked && Desk.Loaded(form))
                    {
                        clicked = true;
                        Desk.Click(form, "btnSave");
                    }
                    else if (desk.Errors.Count > 0 && Desk.Loaded(form))
                    {
                        Desk.Click(form, "btnCancel");
                    }
                });

                Assert.Equal(new[] { desk.Module.Arm.GetString("UploadedExceededMaxFileSize") }, desk.Errors);
                Assert.Empty(desk.Service.Versions);
                // The check happens before any transfer starts, not only before the version is
                // added.
                Assert.Empty(desk.Service.Transfers);
            }
        }

        /// <summary>A version the server refuses: the error is shown, and the dialog can be used again.</summary>
        [Fact]
        public void Save_ServerRefusesVersion_FormUsableAgain()
        {
            using (Desk desk = new Desk())
            {
                desk.Open("Plan.docx");
                bool clicked = false;
                bool[] enabled = null;
                desk.Save(form =>
                {
                    if (!clicked && Desk.Loaded(form))
                    {
                        clicked = true;
                        // The right is removed after the form has loaded, so the buttons start
                        // enabled and the refusal comes from the server at save time.
                        desk.Service.Data.Projects[0].Phases[0].Deliverables[0].CanSaveToWelvator = false;
                        Desk.Click(form, "btnSave");
                    }
                    else if (desk.Errors.Count > 0 && Desk.Loaded(form))
                    {
                        enabled = new[] { Desk.Find<Button>(form, "btnSave").Enabled, Desk.Find<Button>(form, "btnSaveandSend").Enabled };
                        Desk.Click(form, "btnCancel");
                    }
                });

                Assert.Equal(new[] { desk.Module.Arm.GetString("ErrorSavingDocument") }, desk.Errors);
                // The buttons are enabled again after the failure.
                Assert.Equal(new[] { true, true }, enabled);
                Assert.Empty(desk.Service.Versions);
            }
        }

        /// <summary>A user without the right to add a version cannot save or send.</summary>
        [Fact]
        public void Load_RequestorWithoutRight_SaveDisabled()
        {
            using (Desk desk = new Desk())
            {
                desk.Open("Plan.docx");
                // Removed before the form loads, so the form sees the missing right while loading.
                desk.Service.Data.Projects[0].Phases[0].Deliverables[0].CanSaveToWelvator = false;
                bool[] enabled = null;
                desk.Save(form =>
                {
                    if (enabled == null && Desk.Loaded(form))
                    {
                        enabled = new[] { Desk.Find<Button>(form, "btnSave").Enabled, Desk.Find<Button>(form, "btnSaveandSend").Enabled };
                        Desk.Click(form, "btnCancel");
                    }
                });

                Assert.Equal(new[] { false, false }, enabled);
                Assert.Empty(desk.Errors);
            }
        }

        /// <summary>An item's ids replace the document's earlier link, and properties it lacks are added.</summary>
        [Fact]
        public void SetCustomPropertiesForOFFI_DocumentLinkedToDeliverable_RelinkedToActivity()
        {
            using (Desk desk = new Desk())
            {
                string file = desk.Open("Plan.docx");
                var properties = (DocumentPropertyCollection)((WordApplication)desk.Host).ActiveDocument.CustomDocumentProperties;
                // Deleted so the call must add it back.
                properties["ELVABEX_SYS_ProjectID"].Delete();

                // Relinks the document to activity 300 in project 100.
                AddinFile.Instance.SetCustomPropertiesForOFFI("http://other.example/", DocumentType.Activity, 300, 100);

                var values = properties.Cast<DocumentProperty>().ToDictionary(p => p.Name, p => p.Value);
                Assert.Equal("http://other.example/", values["ELVABEX_SYS_Server"]);
                // The earlier deliverable link is reset to 0.
                Assert.Equal(0, values["ELVABEX_SYS_DeliverableID"]);
                Assert.Equal(300, values["ELVABEX_SYS_ActivityID"]);
                Assert.Equal(100, values["ELVABEX_SYS_ProjectID"]);
                Assert.Equal(0, values["ELVABEX_SYS_GateDocumentID"]);
                Assert.Equal(string.Empty, values["ELVABEX_SYS_RefreshOnOpen"]);
            }
        }

        /// <summary>A mail is saved to the temp folder under its subject: illegal characters become spaces, a trailing
        /// "_number" is cut, and a name already taken gets the first free counter.</summary>
        [Theory]
        [InlineData("{0} a/b: c?", null, "{0} a b  c .msg")]
        [InlineData("{0}_7", "{0}.msg", "{0}_1.msg")]
        public void SaveFile_Mail_SavedUnderSafeUniqueTempName(string subject, string taken, string expected)
        {
            using (Desk desk = new Desk())
            {
                string id = Guid.NewGuid().ToString("N");
                string mail = Path.Combine(Path.GetTempPath(), id + ".eml");
                File.WriteAllText(mail, "Subject: " + string.Format(subject, id) + "\r\n\r\n");
                if (taken != null)
                {
                    // Taking the plain name makes the counter start at 1; "_7" is cut first, so
                    // the next free name is "_1".
                    File.WriteAllText(Path.Combine(Path.GetTempPath(), string.Format(taken, id)), string.Empty);
                }

                desk.OpenFile(mail);
                string saved = AddinFile.Instance.SaveFile();

                Assert.Equal(Path.Combine(Path.GetTempPath(), string.Format(expected, id)), saved);
                Assert.True(File.Exists(saved));
            }
        }

        /// <summary>
        /// Anything that is not Word or Excel is cast to PowerPoint, so any other host throws
        /// InvalidCastException.
        /// </summary>
        private static string[] MacroCalls(object host)
        {
            if (host is WordApplication) return ((WordApplication)host).MacroCalls.ToArray();
            if (host is ExcelApplication) return ((ExcelApplication)host).MacroCalls.ToArray();
            return ((PowerPointApplication)host).MacroCalls.ToArray();
        }
    }
}
