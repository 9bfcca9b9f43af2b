/*
 * Shared file-handling helpers for the Office add-in, reached through a lazily created Instance.
 * SaveFile asks GetDocumentTitle for a title fit for a file name. It then saves the active Word
 * document, Excel workbook, PowerPoint presentation or Outlook mail item of whichever host
 * AddinModule reports, either in place or as a new temp-folder file named by
 * CreateSafeAndUniqueFileName, and returns the full path. SetCustomPropertiesForOFFI resets and
 * then writes identifying custom properties through SetCustomProperty, which targets Office
 * document properties or, under Outlook, AddinModule.AddProperty. Other members write event-log
 * entries, write a resx file of key/value pairs under the roaming profile, and dump an exception
 * chain as text.
 */
using AddinExpress.MSO;
using Microsoft.Office.Core;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Enums.OfficeUtils;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources;
using Brametix.Welvator.Office.Utilities;
using Brametix.Global.Models.Domain.Entities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using W= Microsoft.Office.Interop.Word;
using X= Microsoft.Office.Interop.Excel;
using P= Microsoft.Office.Interop.PowerPoint;
using O= Microsoft.Office.Interop.Outlook;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms.Helpers
{
    /// <summary>
    /// This class contains shared methods as they related to file handling.
    /// </summary>
    public class File
    {
        #region variables
        /// <summary>
        /// Backing field for Instance, filled on first access; the public constructor still lets
        /// callers make separate instances that do not share it.
        /// </summary>
        private static File instance;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the File class.
        /// </summary>
        public File()
        {

        }
        #endregion

        #region properties
        /// <summary>
        /// Gets the singleton instance of the File class.
        /// </summary>
        /// <value>The singleton instance.</value>
        public static File Instance
        {
            get
            {
                // Lazy creation: the first read of Instance builds the object and every later read
                // returns that same reference.
                if (instance == null)
                {
                    instance = new File();
                }

                return instance;
            }
        }
        #endregion

        #region methods

        #region logging
        /// <summary>
        /// Logs the event.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="type">Type of the event log entry.</param>
        public void LogEvent(string text, EventLogEntryType type)
        {

            // Writes one entry to the Windows event log under a fixed source, registering that
            // source in the Application log the first time. Any exception from the lookup, the
            // registration (which can need elevated rights) or the write is swallowed, so callers
            // never see logging fail.
            try
            {
                // Create an instance of EventLog
                EventLog eventLog = new EventLog();
                // The same source name is used for the existence check, the registration and the
                // write, so all three must stay in step.
                string sEventSourceName = "Welvator MS Office Add-in";

                // If the event source does not exist, create it. 
                if (!EventLog.SourceExists(sEventSourceName))
                    EventLog.CreateEventSource(sEventSourceName, "Application");

                // Set the source name for writing log entries.
                eventLog.Source = sEventSourceName;

                // add the log entry to the Event Log
                eventLog.WriteEntry(text, type);

            }
            catch
            {
                //Fail silently because its only a log entry
            }
        }
        #endregion

        #region save
        /// <summary>
        /// Saves the file.
        /// </summary>
        /// <returns></returns>
        public string SaveFile()
        {
            // The title comes back with path-illegal characters already replaced when the host is
            // Outlook; for the other hosts it is the document name without its extension, or the
            // plain name when OfficeHelper does not accept the extension. Returns the saved file's
            // full path, or null when no known host application is active.
            string sFileName = GetDocumentTitle(true);
            string sPath;
            // Lower-cased once so it can be compared against lower-cased document paths to detect
            // documents opened from the browser cache.
            string sIc = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache).ToLower();
            // String.Contains("") is true for every string, so an empty cache path would send
            // every document down the temp-save branch; a single NUL character matches no real
            // path.
            if (sIc == "") sIc = "\0"; // Mono has no internet cache folder: no path is in it
            string sFileFullName = null;

            // Exactly one of the four casts is expected to succeed; the if/else chain below checks
            // Word first, then Excel, PowerPoint and Outlook.
            object oApplication = AddinModule.CurrentInstance.HostApplication;
            X.Application ExcelApp = oApplication as X.Application;
            W.Application WordApp = oApplication as W.Application;
            O.Application OutlookApp = oApplication as O.Application;
            P.Application PowerPointApp = oApplication as P.Application;

            // Stands for omitted optional COM arguments in the SaveAs calls below so the host
            // applies its own defaults.
            object oMissing = System.Reflection.Missing.Value;
            X.Workbook xlBook;
            W.Document wdBook;
            P.Presentation pptBook;
            O.MailItem mailBook;

            if (WordApp != null)
            {
                wdBook = WordApp.ActiveDocument;
                string fileName = wdBook.Name;
                string fileExt = System.IO.Path.GetExtension(fileName).ToLower();
                // Parsed with the invariant culture so a version string such as "11.0" reads as 11
                // even under locales that use a comma as the decimal mark.
                double version = Double.Parse(WordApp.Version, CultureInfo.InvariantCulture);

                // Documents Word treats as e-mail are always written to a new temp file,
                // regardless of where they currently live.
                if (wdBook.Kind == W.WdDocumentKind.wdDocumentEmail)
                {
                    sPath = System.IO.Path.GetTempPath();

                    // The extension choice depends on the host version: at 11 or below anything
                    // other than the two 2007 extensions becomes APP_EXT_WORD, above 11 anything
                    // other than APP_EXT_WORD or APP_EXT_MACROWORD07 becomes APP_EXT_WORD07. For
                    // example, an unsaved "Document1" has an empty extension and gets APP_EXT_WORD
                    // under version 11.0 but APP_EXT_WORD07 under 16.0.
                    if (version <= 11)
                    {
                        if (fileExt == Constants.APP_EXT_MACROWORD07)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROWORD07);
                        }
                        else if (fileExt == Constants.APP_EXT_WORD07)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD07);
                        }
                        else
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD);
                        }
                    }
                    else
                    {
                        if (fileExt == Constants.APP_EXT_WORD)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD);
                        }
                        else if (fileExt == Constants.APP_EXT_MACROWORD07)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROWORD07);
                        }
                        else
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD07);
                        }
                    }

                    object oFileName = sPath;
                    // The format must match the extension just chosen, so it is derived from sPath
                    // rather than from the original document; the int is boxed because SaveAs
                    // takes every argument as ref object.
                    object oFileFormat = GetWordSaveFormat(sPath);
                    // COM interop requires each optional parameter to be passed by reference,
                    // hence the run of ref oMissing.
                    wdBook.SaveAs(ref oFileName, ref oFileFormat, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    // For e-mail documents the returned path is the temp file just written.
                    sFileFullName = sPath;
                }
                else
                {
                    // A document already stored somewhere other than the internet cache is saved
                    // in place; an unsaved document (empty Path) or a cached copy is saved as a
                    // fresh temp file instead.
                    if (wdBook.Path != "" && !wdBook.Path.ToLowerInvariant().Contains(sIc))
                    {
                        wdBook.Save();
                    }
                    else
                    {
                        // Same extension rules as the e-mail branch above.
                        sPath = System.IO.Path.GetTempPath();

                        if (version <= 11)
                        {
                            if (fileExt == Constants.APP_EXT_MACROWORD07)
                            {
                                sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROWORD07);
                            }
                            else if (fileExt == Constants.APP_EXT_WORD07)
                            {
                                sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD07);
                            }
                            else
                            {
                                sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD);
                            }
                        }
                        else
                        {
                            if (fileExt == Constants.APP_EXT_WORD)
                            {
                                sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD);
                            }
                            else if (fileExt == Constants.APP_EXT_MACROWORD07)
                            {
                                sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROWORD07);
                            }
                            else
                            {
                                sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_WORD07);
                            }
                        }

                        object oFileName = sPath;
                        object oFileFormat = GetWordSaveFormat(sPath);
                        wdBook.SaveAs(ref oFileName, ref oFileFormat, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                    }

                    // Read after saving so it reflects either the unchanged location or the new
                    // temp file name.
                    sFileFullName = wdBook.FullName;
                }
            }
            else if (ExcelApp != null)
            {
                xlBook = ExcelApp.ActiveWorkbook;
                string fileName = xlBook.Name;
                string fileExt = System.IO.Path.GetExtension(fileName).ToLower();
                double version = Double.Parse(ExcelApp.Version, CultureInfo.InvariantCulture);

                // Same in-place versus temp-file rule as for Word.
                if (xlBook.Path != "" && !xlBook.Path.ToLowerInvariant().Contains(sIc))
                {
                    xlBook.Save();
                }
                else
                {
                    sPath = System.IO.Path.GetTempPath();

                    // Excel checks both the workbook's FileFormat and its extension, and the first
                    // matching branch wins, so the order of the tests decides the result. At 11 or
                    // below the fallback is APP_EXT_EXCELXLS; above 11 it is APP_EXT_EXCELXLSX.
                    if (version <= 11)
                    {
                        // For example, a workbook whose FileFormat is
                        // xlOpenXMLWorkbookMacroEnabled gets APP_EXT_MACROEXCELXLSM here even if
                        // its current name has no extension.
                        if (xlBook.FileFormat == X.XlFileFormat.xlOpenXMLWorkbookMacroEnabled || fileExt == Constants.APP_EXT_MACROEXCELXLSM)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROEXCELXLSM);
                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlOpenXMLTemplateMacroEnabled || fileExt == Constants.APP_EXT_MACROEXCELXLTM)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROEXCELXLTM);

                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlExcel12 || fileExt == Constants.APP_EXT_EXCELXLSB)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLSB);
                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlOpenXMLWorkbook || fileExt == Constants.APP_EXT_EXCELXLSX)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLSX);
                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlTemplate || xlBook.FileFormat == X.XlFileFormat.xlOpenXMLTemplate || fileExt == Constants.APP_EXT_EXCELXLT)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLT);
                        }
                        else
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLS);
                        }
                    }
                    else
                    {
                        // Newer hosts test the older binary formats first so that an xlExcel8
                        // workbook keeps APP_EXT_EXCELXLS instead of falling through to
                        // APP_EXT_EXCELXLSX.
                        if (xlBook.FileFormat == X.XlFileFormat.xlWorkbookNormal || xlBook.FileFormat == X.XlFileFormat.xlExcel8 || fileExt == Constants.APP_EXT_EXCELXLS)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLS);
                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlTemplate || xlBook.FileFormat == X.XlFileFormat.xlOpenXMLTemplate || fileExt == Constants.APP_EXT_EXCELXLT)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLT);
                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlOpenXMLWorkbookMacroEnabled || fileExt == Constants.APP_EXT_MACROEXCELXLSM)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROEXCELXLSM);
                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlOpenXMLTemplateMacroEnabled || fileExt == Constants.APP_EXT_MACROEXCELXLTM)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROEXCELXLTM);
                        }
                        else if (xlBook.FileFormat == X.XlFileFormat.xlExcel12 || fileExt == Constants.APP_EXT_EXCELXLSB)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLSB);
                        }
                        else
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_EXCELXLSX);
                        }
                    }

                    // Unlike Word and PowerPoint, no explicit format is passed; only the path and
                    // xlNoChange access mode are given and the remaining arguments are left to
                    // Excel's defaults.
                    try
                    {
                        xlBook.SaveAs(sPath, oMissing, oMissing, oMissing, oMissing, oMissing, X.XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
                    }
                    catch (Exception)
                    {
                        // A failed save of a macro-enabled workbook is reported to the user with
                        // the localized "FileFormatWarning" text and the method carries on; any
                        // other failure is rethrown unchanged to the caller.
                        if (xlBook.FileFormat == X.XlFileFormat.xlOpenXMLWorkbookMacroEnabled || fileExt == Constants.APP_EXT_MACROEXCELXLSM)
                        {
                            AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("FileFormatWarning"), null);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }

                // Whatever FullName Excel reports after the save attempt is returned, including
                // after the warning path above.
                sFileFullName = xlBook.FullName;
            }
            else if (PowerPointApp != null)
            {
                pptBook = PowerPointApp.ActivePresentation;
                string fileName = pptBook.Name;
                string fileExt = System.IO.Path.GetExtension(fileName).ToLower();
                double version = Double.Parse(PowerPointApp.Version, CultureInfo.InvariantCulture);

                // Same in-place versus temp-file rule as for Word and Excel.
                if (pptBook.Path != "" && !pptBook.Path.ToLowerInvariant().Contains(sIc))
                {
                    pptBook.Save();
                }
                else
                {
                    sPath = System.IO.Path.GetTempPath();

                    // At 11 or below the fallback is APP_EXT_PPT; above 11 anything other than
                    // APP_EXT_PPT or APP_EXT_MACROPPT07 becomes APP_EXT_PPT07.
                    if (version <= 11)
                    {
                        if (fileExt == Constants.APP_EXT_MACROPPT07)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROPPT07);
                        }
                        else if (fileExt == Constants.APP_EXT_PPT07)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_PPT07);
                        }
                        else
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_PPT);
                        }
                    }
                    else
                    {
                        if (fileExt == Constants.APP_EXT_PPT)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_PPT);
                        }
                        else if (fileExt == Constants.APP_EXT_MACROPPT07)
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_MACROPPT07);
                        }
                        else
                        {
                            sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_PPT07);
                        }
                    }

                    // The save format is derived from the chosen path by GetPowerPointSaveFormat
                    // so file content and extension agree.
                    pptBook.SaveAs(sPath, GetPowerPointSaveFormat(sPath), MsoTriState.msoTriStateMixed);
                }

                sFileFullName = pptBook.FullName;
            }
            else if (OutlookApp != null)
            {
                // Outlook items are always written to a new temp file named after the
                // subject-based title.
                mailBook = OutlookApp.ActiveInspector().CurrentItem as O.MailItem;

                sPath = System.IO.Path.GetTempPath();
                // A subject of "Re: Plan" arrives here as "Re  Plan" and ends up as the temp path
                // plus "Re  Plan" plus APP_EXT_OUTLOOK, numbered further if that file already
                // exists.
                sPath = this.CreateSafeAndUniqueFileName(sPath, sFileName, Constants.APP_EXT_OUTLOOK);
                mailBook.SaveAs(sPath);
                sFileFullName = sPath;
                mailBook = null;
            }

            // Null here means none of the four host types matched.
            return sFileFullName;
        }

        /// <summary>
        /// Ensures the profile folder exists.
        /// </summary>
        /// <returns></returns>
        private string EnsureProfileFolderExists()
        {
            // Builds the roaming-profile path
            // ApplicationData\Brametix\MSOfficeIntegration\Resource.resx, creating the two folders
            // when missing, and returns the file path without creating the file itself.
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string brametixFolder = Path.Combine(appDataFolder, "Brametix");
            string msofficeintFolder = Path.Combine(brametixFolder, "MSOfficeIntegration");
            string resourceFilePath = Path.Combine(msofficeintFolder, "Resource.resx");

            // Ensure the profile folder exists.
            if (!Directory.Exists(brametixFolder))
            {
                Directory.CreateDirectory(brametixFolder);
            }

            // The parent is created first, although Directory.CreateDirectory also creates any
            // missing intermediate folders on its own.
            if (!Directory.Exists(msofficeintFolder))
            {
                Directory.CreateDirectory(msofficeintFolder);
            }

            return resourceFilePath;
        }

        /// <summary>
        /// Creates the file.
        /// </summary>
        /// <param name="resourceList">The resource list.</param>
        public void CreateResourcesFile(List<KeyValue> resourceList)
        {
            // Rewrites the profile resx file from scratch so it holds exactly the given key/value
            // pairs and nothing from an earlier run.
            string fileName = this.EnsureProfileFolderExists();

            //Delete existing file
            if (System.IO.File.Exists(fileName))
            {
                // Deleting first guarantees no entries from a previous file survive.
                System.IO.File.Delete(fileName);
            }

            // The writer produces the resx output when it is disposed at the end of the using
            // block, so entries added in the loop are only persisted once the block exits.
            using (ResXResourceWriter resGen = new ResXResourceWriter(fileName))
            {
                foreach (KeyValue item in resourceList)
                {
                    resGen.AddResource(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Gets the document title.
        /// </summary>
        /// <param name="bReplaceIllegalChars">Whether to replace characters that are not allowed in a file name.</param>
        /// <returns></returns>
        public string GetDocumentTitle(bool bReplaceIllegalChars)
        {
            // Returns the active item's name for use as a file name: Word, Excel and PowerPoint
            // names lose their extension only when OfficeHelper accepts it as one of that
            // application's file types. Outlook uses the mail subject, and only for Outlook does
            // bReplaceIllegalChars have any effect.
            string sFileName = "";
            object oApplication = AddinModule.CurrentInstance.HostApplication;
            X.Application ExcelApp = oApplication as X.Application;
            W.Application WordApp = oApplication as W.Application;
            O.Application OutlookApp = oApplication as O.Application;
            P.Application PowerPointApp = oApplication as P.Application;

            // With no recognised host the empty initial value is returned.
            if (WordApp != null)
            {
                sFileName = WordApp.ActiveDocument.Name;

                // A name the helper rejects, such as an unsaved "Document1", is returned as is.
                if (OfficeHelper.IsValidWordFile(sFileName, true, true))
                {
                    sFileName = System.IO.Path.GetFileNameWithoutExtension(sFileName);
                }
            }
            else if (ExcelApp != null)
            {
                sFileName = ExcelApp.ActiveWorkbook.Name;

                if (OfficeHelper.IsValidExcelFile(sFileName, true, true))
                {
                    sFileName = System.IO.Path.GetFileNameWithoutExtension(sFileName);
                }
            }
            else if (PowerPointApp != null)
            {
                sFileName = PowerPointApp.ActivePresentation.Name;

                if (OfficeHelper.IsValidPowerPointFile(sFileName))
                {
                    sFileName = System.IO.Path.GetFileNameWithoutExtension(sFileName);
                }
            }
            else if (OutlookApp != null)
            {
                // The current inspector's item is treated as a mail item and its subject becomes
                // the title.
                O.MailItem mailBook = OutlookApp.ActiveInspector().CurrentItem as O.MailItem;
                sFileName = mailBook.Subject;

                // A mail without a subject yields an empty title rather than a null reference in
                // the steps below.
                if (sFileName == null)
                    return "";

                // Case-insensitive, so a subject ending in the Outlook extension in any casing has
                // that extension removed.
                if (sFileName.ToLower().EndsWith(Constants.APP_EXT_OUTLOOK.ToLower()))
                {
                    sFileName = System.IO.Path.GetFileNameWithoutExtension(sFileName);
                }

                // need to remove chars that aren't legal in a file name
                if (bReplaceIllegalChars)
                {
                    // Each character that Windows forbids in file names is replaced by a space,
                    // not removed, so length is preserved; for example "Q1: Plan?" becomes "Q1
                    // Plan ".
                    sFileName = sFileName.Replace(":", " ");
                    sFileName = sFileName.Replace("*", " ");
                    sFileName = sFileName.Replace("\"", " ");
                    sFileName = sFileName.Replace("?", " ");
                    sFileName = sFileName.Replace("<", " ");
                    sFileName = sFileName.Replace(">", " ");
                    sFileName = sFileName.Replace("|", " ");
                    sFileName = sFileName.Replace(@"\", " "); 
                    sFileName = sFileName.Replace("/", " "); 
                }
            }

            return sFileName;
        }

        /// <summary>
        /// Sets the custom properties for off i.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="docType">Document Type</param>
        /// <param name="documentId">The document Id.</param>
        public void SetCustomPropertiesForOFFI(string url, DocumentType docType, int documentId, int projectId)
        {
            // Picks the custom property collection of the active Word, Excel or PowerPoint
            // document via AddinModule's typed application references, then writes the server URL,
            // one document id chosen by docType, and the project id.
            DocumentProperties custProperties  ;
            if (AddinModule.CurrentInstance.WordApp != null) 
            {
                custProperties = AddinModule.CurrentInstance.WordApp.ActiveDocument.CustomDocumentProperties as DocumentProperties;
            }
            else if (AddinModule.CurrentInstance.ExcelApp != null)
            {
                custProperties = AddinModule.CurrentInstance.ExcelApp.ActiveWorkbook.CustomDocumentProperties as DocumentProperties;
            }
            else if (AddinModule.CurrentInstance.PowerPointApp != null)
            {
                custProperties = AddinModule.CurrentInstance.PowerPointApp.ActivePresentation.CustomDocumentProperties as DocumentProperties;
            }
            else 
            {
                custProperties = null ;
            } 

            // Under Outlook the collection stays null, but SetCustomProperty routes Outlook writes
            // to AddinModule.AddProperty and never touches the collection, so the block still
            // runs.
            if (custProperties != null || AddinModule.CurrentInstance.OutlookApp != null)
            {
                // Initialize
                SetCustomProperty(custProperties, Constants.CP_ACTIVITYID, 0);
                // All id properties are first reset to 0 (and the refresh flag to empty) so that
                // after this call only the id matching docType can be non-zero; ids from an
                // earlier assignment of the document do not linger.
                SetCustomProperty(custProperties, Constants.CP_DELIVERABLEID, 0);
                SetCustomProperty(custProperties, Constants.CP_RELATEDFILEID, 0);
                SetCustomProperty(custProperties, Constants.CP_GATEDOCID, 0);
                SetCustomProperty(custProperties, Constants.CP_TEMPLATELIBRARYID, 0);
                SetCustomProperty(custProperties, "ELVABEX_SYS_RefreshOnOpen", "");

                // The server URL is written for every document type, even when docType matches
                // none of the branches below.
                SetCustomProperty(custProperties, Constants.CP_SERVER, url);

                // For example, docType Activity with documentId 42 leaves CP_ACTIVITYID at 42 and
                // the other id properties at 0.
                if (docType == DocumentType.Deliverable || docType == DocumentType.Activity)
                {
                    if (docType == DocumentType.Activity)
                    {
                        SetCustomProperty(custProperties, Constants.CP_ACTIVITYID, documentId);
                    }
                    else
                    {
                        SetCustomProperty(custProperties, Constants.CP_DELIVERABLEID, documentId);
                    }                    
                }
                else if (docType == DocumentType.GateDocument)
                {
                    SetCustomProperty(custProperties, Constants.CP_GATEDOCID, documentId);
                }
                else if (docType == DocumentType.RelatedFile)
                {
                    SetCustomProperty(custProperties, Constants.CP_RELATEDFILEID, documentId);
                }

                // The project id is written last for every document type.
                SetCustomProperty(custProperties, Constants.CP_PROJECTID, projectId);
            }

        }

        /// <summary>
        /// Sets the custom property.
        /// </summary>
        /// <param name="Props">The props.</param>
        /// <param name="PropertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        public static void SetCustomProperty<T>(DocumentProperties Props, string PropertyName, T value)
        {
            // Writes one named value: under Office document hosts it updates the property if
            // present and otherwise adds it typed by T, while under Outlook it ignores Props and
            // passes the value's string form to AddinModule.AddProperty.
            if (AddinModule.CurrentInstance.OutlookApp == null)
            {
                try
                {
                    // The catch below treats an ArgumentException from the indexer as the property
                    // being absent and adds it instead.
                    Props[PropertyName].Value = value;
                }
                catch (ArgumentException)
                {
                    // Only string and int get created; for any other T a missing property is left
                    // unset without an error.
                    if (typeof(T) == typeof(string))
                    {
                        Props.Add(PropertyName, false, MsoDocProperties.msoPropertyTypeString, value, null);
                    }
                    else if (typeof(T) == typeof(int))
                    {
                        Props.Add(PropertyName, false, MsoDocProperties.msoPropertyTypeNumber, value, null);
                    }
                }
            }
            else
            {
                // Values reach Outlook as text, so an int id of 42 is stored as "42".
                AddinModule.CurrentInstance.AddProperty(PropertyName, value.ToString());
            }
        }

        /// <summary>
        /// Converts the exception to string.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <returns></returns>
        public string ConvertExceptionToString(Exception exception)
        {
            string sResult;

            // A null exception produces an empty string rather than an error.
            if (exception != null)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    // Each field goes on its own line separated by CRLF, in a fixed order of
                    // message, type, source, target site, help link and stack trace.
                    sb.Append(string.Format("Message: {0}", exception.Message));
                    sb.Append("\r\n");
                    sb.Append(string.Format("Type: {0}", exception.GetType()));
                    sb.Append("\r\n");
                    sb.Append(string.Format("Source: {0}", exception.Source));
                    sb.Append("\r\n");
                    sb.Append(string.Format("TargetSite: {0}", exception.TargetSite));
                    sb.Append("\r\n");
                    sb.Append(string.Format("HelpLink: {0}", exception.HelpLink));
                    sb.Append("\r\n");
                    sb.Append(string.Format("StackTrace: {0}", exception.StackTrace));

                    // Inner exceptions are appended recursively under an "Inner Exception:"
                    // heading, so a chain of three exceptions produces three blocks nested in
                    // order.
                    if (exception.InnerException != null)
                    {
                        sb.Append("\r\n");
                        sb.Append("\r\n");
                        sb.Append("Inner Exception:");
                        sb.Append("\r\n");
                        sb.Append(this.ConvertExceptionToString(exception.InnerException));
                    }

                    sResult = sb.ToString();
                }
                catch
                {
                    // Any failure while building the text yields an empty string, so logging
                    // callers get no exception from this method.
                    sResult = string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

            return sResult;
        }


        /// <summary>
        /// Maps the lower-cased extension of sPath to a Word save format: APP_EXT_WORD07 maps to
        /// the XML document format, APP_EXT_MACROWORD07 to the macro-enabled XML format, and every
        /// other extension to wdFormatDocument.
        /// </summary>
        private int GetWordSaveFormat(string sPath)
        {
            // Returns the Word document type based on the file extension
            string sExt = System.IO.Path.GetExtension(sPath).ToLower();
            if (sExt == Constants.APP_EXT_WORD07)
            {
                return (int)W.WdSaveFormat.wdFormatXMLDocument;
            }
            else if (sExt == Constants.APP_EXT_MACROWORD07)
            {
                return (int)W.WdSaveFormat.wdFormatXMLDocumentMacroEnabled;
            }

            return (int)W.WdSaveFormat.wdFormatDocument;
        }

        /// <summary>
        /// Maps the extension to a PowerPoint save format. Anything other than the two 2007
        /// extensions saves in the legacy presentation format.
        /// </summary>
        private P.PpSaveAsFileType GetPowerPointSaveFormat(string sPath)
        {
            // Lower-cased so extensions such as ".PPTX" compare equal to the constants.
            string sExt = System.IO.Path.GetExtension(sPath).ToLower();
            if (sExt == Constants.APP_EXT_PPT07)
            {
                return P.PpSaveAsFileType.ppSaveAsOpenXMLPresentation;
            }
            else if (sExt == Constants.APP_EXT_MACROPPT07)
            {
                return P.PpSaveAsFileType.ppSaveAsOpenXMLPresentationMacroEnabled;
            }

            return P.PpSaveAsFileType.ppSaveAsPresentation;
        }

        /// <summary>
        /// Appends sExtension unless the name already ends with it, compared case-insensitively;
        /// for example "Report.DOCX" with ".docx" is returned unchanged, while "Report" becomes
        /// "Report.docx".
        /// </summary>
        public string AppendFileExtension(string sFilename, string sExtension)
        {
            if (sFilename.ToLower().EndsWith(sExtension.ToLower()) == false)
            {
                return sFilename + sExtension;
            }
            else
            {
                return sFilename;
            }
        }

        /// <summary>
        /// Builds a full path in sPath (expected to end with a separator, as the temp path does)
        /// for sName plus sExt that does not yet exist on disk, adding PH_DELIM and a counter when
        /// needed.
        /// </summary>
        private string CreateSafeAndUniqueFileName(string sPath, string sName, string sExt)
        {
            long lCount = 0;
            string sFinalName;
            // Matches a name ending in an underscore and digits, capturing everything before them,
            // so "Budget_3" yields "Budget" and numbering restarts from the bare name.
            string pattern = @"(.+)_\d+$";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            if (r.IsMatch(sName))
            {
                Match m = r.Match(sName);

                // The regex has one capturing group, so a successful match has two groups: the
                // whole match and the captured stem.
                if (m.Groups.Count == 2)
                {
                    sName = m.Groups[1].Value;
                }
            }

            // The first candidate has no counter, e.g. the temp path plus "Budget" plus
            // APP_EXT_EXCELXLSX.
            sFinalName = this.AppendFileExtension(sPath + sName, sExt);

            // Counts upward from 1 until a free name is found: if the bare name exists, the next
            // try is the name with PH_DELIM and 1, then 2, and so on.
            while (System.IO.File.Exists(sFinalName))
            {
                lCount++;
                // Numbered candidates use the name with anything after its last dot removed, so
                // for a title such as "v1.2" the numbered tries are built from "v1" while the
                // first try used "v1.2".
                sFinalName = this.AppendFileExtension(sPath + System.IO.Path.GetFileNameWithoutExtension(sName) + Constants.PH_DELIM + lCount.ToString(), sExt);
            }

            // Existence is checked only at the moment of the loop; the file is not created here.
            return sFinalName;
        }

        /// <summary>
        /// Reports whether the current host application is of the given Office type by a type test
        /// on AddinModule's host object.
        /// </summary>
        private bool IsAppType(OfficeApp appType)
        {
            bool app = false;
            object oApplication = AddinModule.CurrentInstance.HostApplication;

            switch (appType)
            {
                case OfficeApp.Excel:
                    app = oApplication is X.Application;
                    break;
                case OfficeApp.Outlook:
                    app = oApplication is O.Application;
                    break;
                case OfficeApp.PowerPoint:
                    app = oApplication is P.Application;
                    break;
                case OfficeApp.Word:
                    app = oApplication is W.Application;
                    break;
                // Any OfficeApp value without a case here reports false.
                default:
                    break;
            }
            return app;
        }
        #endregion

        #endregion
    }
}
