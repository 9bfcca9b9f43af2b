/*
 * Opens one Office document, chooses which per-type helper (Excel, Word, PowerPoint or Project)
 * handles it, and routes custom-property reads, writes and saves to that helper. The path
 * constructors test the path with the OfficeHelper validators in a fixed order, build the helper
 * for the first type that matches, and record that type in a nullable field. If no helper loads,
 * the field stays null and a message is logged; later property and save calls then do nothing, and
 * GetCustomProperty returns null. SetCustomPropertiesForOfficeIntegration builds the integration
 * property set from record IDs and refresh settings, writes it through the same dispatch, and then
 * saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Office.Domain.General;
using Brametix.Welvator.Office.Domain.Interfaces;
using Brametix.Welvator.Office.Utilities;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Welvator.Office.Utilities
{
    /// <summary>
    /// Office (General purpose) utilities; holds instances of individual document utilities for different types.
    /// </summary>
    public sealed class OfficeUtils
    {
        #region Private Fields

        /// <summary>
        /// Holds the path given to a constructor; it stays empty when the stream-only constructor
        /// is used.
        /// </summary>
        private string _documentPath = string.Empty;
        /// <summary>
        /// Null until a helper has loaded the document. Each dispatching method checks this first
        /// and treats null as nothing to do.
        /// </summary>
        private OfficeDocumentType? _OfficeDocumentType = null;
        /// <summary>
        /// Constructors set at most one of these four helper fields, the one matching the recorded
        /// type; the others stay null.
        /// </summary>
        private IExcelUtils _ExcelUtils;
        private WordUtils _WordUtils;
        private PowerPointUtils _PowerPointUtils;
        private ProjectUtils _ProjectUtils;
        /// <summary>
        /// Only the path-and-stream constructor stores the stream here.
        /// </summary>
        private System.IO.Stream _fileStream;
        #endregion

        #region Constructor
        /// <summary>
        /// The path decides which validator matches and is also passed to the helper, which
        /// receives the stream as well.
        /// </summary>
        public OfficeUtils(string path, Stream fileStream)
        {
            // Rewinding to the start lets the helper read the whole document even if the caller
            // has already read from the stream.
            if (fileStream.Position > 0)
            {
                fileStream.Position = 0;
            }

            _fileStream = fileStream;
            _documentPath = path;
            
            // get document type
            if (OfficeHelper.IsValidExcelFile(path, true, true))
            {
                // Validators are tried in the order Excel, Word, PowerPoint, Project, and the
                // first that accepts the path wins. If this helper then fails to load, later types
                // are not tried and the type stays null.
                _ExcelUtils = new ExcelUtils(path, fileStream);

                // A null Workbook means the load failed, so the helper is dropped and no type is
                // recorded.
                if (_ExcelUtils.Workbook != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.Excel;
                }
                else
                {
                    _ExcelUtils = null;
                }
            }
            else if (OfficeHelper.IsValidWordFile(path, true, true))
            {
                _WordUtils = new WordUtils(path, fileStream);

                // As with Excel, a null Document leaves the type unset.
                if (_WordUtils.Document != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.Word;
                }
                else
                {
                    _WordUtils = null;
                }
            }
            else if (OfficeHelper.IsValidPowerPointFile(path))
            {
                _PowerPointUtils = new PowerPointUtils(path, fileStream);

                // A null Presentation leaves the type unset.
                if (_PowerPointUtils.Presentation != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.PowerPoint;
                }
                else
                {
                    _PowerPointUtils = null;
                }
            }
            else if (OfficeHelper.IsValidProjectFile(path))
            {
                _ProjectUtils = new ProjectUtils(path, fileStream);

                // A newly constructed object is never null, so Project is recorded whenever the
                // path passes the Project check.
                if (_ProjectUtils != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.Project;
                }
            }

            // Reached with no value when no validator matched or when the matching helper failed
            // to load. The instance can still be used, but it does nothing.
            if (!_OfficeDocumentType.HasValue)
            {
                Logger.Current.Write(LogLevel.Information, string.Format("The office document \"{0}\" could not opened. All subsequent operations will be ignored.", path));
            }
        }

        /// <summary>
        /// Opens the office document at the given path.
        /// </summary>
        /// <param name="path">file path</param>
        public OfficeUtils(string path)
        {
            // Detection works as in the stream constructor, but the helpers open the file from the
            // path and FileStream stays null.
            _documentPath = path;

            // get document type
            if (OfficeHelper.IsValidExcelFile(path, true, true))
            {
                _ExcelUtils = new ExcelUtils(path);

                if (_ExcelUtils.Workbook != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.Excel;
                }
                else
                {
                    _ExcelUtils = null;
                }
            }
            else if (OfficeHelper.IsValidWordFile(path, true, true))
            {
                _WordUtils = new WordUtils(path);

                if (_WordUtils.Document != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.Word;
                }
                else
                {
                    _WordUtils = null;
                }
            }
            else if (OfficeHelper.IsValidPowerPointFile(path))
            {
                _PowerPointUtils = new PowerPointUtils(path);

                if (_PowerPointUtils.Presentation != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.PowerPoint;
                }
                else
                {
                    _PowerPointUtils = null;
                }
            }
            else if (OfficeHelper.IsValidProjectFile(path))
            {
                // As in the stream constructor, this check holds whenever the object is built.
                _ProjectUtils = new ProjectUtils(path);

                if (_ProjectUtils != null)
                {
                    _OfficeDocumentType = OfficeDocumentType.Project;
                }
            }

            if (!_OfficeDocumentType.HasValue)
            {
                Logger.Current.Write(LogLevel.Information, string.Format("The office document \"{0}\" could not opened. All subsequent operations will be ignored.", path));
            }
        }

        /// <summary>
        /// Opens an Excel workbook from a file stream; other document types are ignored.
        /// </summary>
        /// <param name="docType">type of the document in the stream</param>
        /// <param name="fileStream">stream holding the document</param>
        public OfficeUtils(OfficeDocumentType docType, FileStream fileStream)
        {
            // Only Excel is handled. Any other type returns at once, leaving the type null and
            // every helper unset, so the instance does nothing. DocumentPath stays empty, and the
            // stream is not stored in FileStream.
            switch (docType)
            {
                case OfficeDocumentType.Excel:
                    // No path is available, so the helper is built from the stream alone.
                    _ExcelUtils = new ExcelUtils(fileStream);

                    if (_ExcelUtils.Workbook != null)
                    {
                        _OfficeDocumentType = OfficeDocumentType.Excel;
                    }
                    else
                    {
                        _ExcelUtils = null;
                    }
                    break;

                case OfficeDocumentType.Outlook:
                case OfficeDocumentType.Word:
                case OfficeDocumentType.PowerPoint:
                case OfficeDocumentType.Project:
                default:
                    return;
            }
        }

        #endregion

        #region Public Properties



        /// <summary>
        /// Reference to the path for the opened office document.
        /// </summary>
        public string DocumentPath
        {
            get { return _documentPath; }
            // Changing this only replaces the stored string; the helper received its path at
            // construction and is not updated or reopened.
            set { _documentPath = value;  }
        }


        /// <summary>
        /// Reference to the filestream for the document
        /// </summary>
        public System.IO.Stream FileStream
        {
            get { return _fileStream; }
            // Replacing the stream here does not hand it to the existing helper.
            set { _fileStream = value; }
        }
        /// <summary>
        /// Type of office document that this utilities class instance represents.
        /// </summary>
        public OfficeDocumentType? DocumentType
        {
            get { return _OfficeDocumentType; }
            // The dispatch methods follow this value and call the matching helper field, which the
            // setter does not create.
            set { _OfficeDocumentType = value; }
        }

        /// <summary>
        /// Excel utilities
        /// </summary>
        public IExcelUtils ExcelUtilities
        {
            // Null unless the document was recognised and loaded as Excel.
            get { return _ExcelUtils; }
        }

        /// <summary>
        /// PowerPoint utilities
        /// </summary>
        public IPowerPointUtils PowerPointUtilities
        {
            // Null unless the document was recognised and loaded as PowerPoint.
            get { return _PowerPointUtils; }
        }

        /// <summary>
        /// Project utilities
        /// </summary>
        public IProjectUtils ProjectUtilities
        {
            // Null unless the path passed the Project check.
            get { return _ProjectUtils; }
        }

        /// <summary>
        /// Word utilities
        /// </summary>
        public IWordUtils WordUtilities
        {
            // Null unless the document was recognised and loaded as Word.
            get { return _WordUtils; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// True only for Activity, Deliverable, Document and GateDocument; the result does not
        /// depend on the opened document.
        /// </summary>
        public bool DocumentEligibleForCustomRefreshEvents(DocumentType documentType)
        {
            return documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.Activity ||
                   documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.Deliverable ||
                   documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.Document ||
                   documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.GateDocument;
        }


        /// <summary>
        /// Builds the integration property set for one record, writes it and saves. documentID goes
        /// only into the ID property that matches documentType, and the other ID properties get 0.
        /// Example: Activity with documentID 42 gives ActivityID 42, while DeliverableID,
        /// RelatedFileID and GateDocumentID are all 0.
        /// </summary>
        public void SetCustomPropertiesForOfficeIntegration(int documentID, int projectID, int templateID,
            DocumentType documentType, string serverUrl, bool canRefresh)
        {
            Dictionary<string, object> properties = new Dictionary<string,object>();

            properties.Add("ELVABEX_SYS_Server", serverUrl);
            properties.Add("ELVABEX_SYS_ProjectID", projectID);
            properties.Add("ELVABEX_SYS_DeliverableID", documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.Deliverable ? documentID : 0);
            properties.Add("ELVABEX_SYS_ActivityID", documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.Activity ? documentID : 0);
            properties.Add("ELVABEX_SYS_RelatedFileID", documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.Document ? documentID : 0);
            properties.Add("ELVABEX_SYS_GateDocumentID", documentType == Brametix.Welvator.Models.Domain.Enums.DocumentType.GateDocument ? documentID : 0);
            // A templateID below 1 is stored as 0; for example, -5 becomes 0, while 7 stays 7.
            properties.Add("ELVABEX_SYS_TemplateLibraryID", templateID >= 1 ? templateID : 0);
                        
            // For Project documents, an existing finish-to-deadline value is carried over and a
            // plan refresh mode is chosen.
            if (DocumentType == OfficeDocumentType.Project && DocumentType.HasValue)
            {
                // Read before the batch is written, so a value already in the document is kept
                // rather than reset.
                object saveFinishToDeadline = GetCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave");

                if (!Object.Equals(saveFinishToDeadline, null))
                {
                    // The key is not yet in the dictionary, so the indexer adds it.
                    properties["ELVABEX_SYS_SaveFinishToDeadlineOnSave"] = Global.Utilities.Resources.ResourceUtils.SafeString(saveFinishToDeadline);
                }
                else
                {
                    // A missing property defaults to NO.
                    properties.Add("ELVABEX_SYS_SaveFinishToDeadlineOnSave", "NO");
                }

                // The mode is INITIALDOWNLOAD when refresh is allowed and a template is given, ASK
                // when refresh is allowed without a template, and NEVER otherwise. Example:
                // canRefresh true with templateID 3 gives INITIALDOWNLOAD, and with templateID 0
                // gives ASK.
                if (canRefresh)
                {
                    if (templateID >= 1)
                    {
                        properties.Add("ELVABEX_SYS_RefreshPlanOnOpen", "INITIALDOWNLOAD");
                    }
                    else
                    {
                        properties.Add("ELVABEX_SYS_RefreshPlanOnOpen", "ASK");
                    }
                }
                else
                {
                    properties.Add("ELVABEX_SYS_RefreshPlanOnOpen", "NEVER");
                }
            }

            // Excel uses its own key, ELVABEX_SYS_RefreshOnOpen, with values AUTO or NA.
            if (DocumentType == OfficeDocumentType.Excel && DocumentType.HasValue)
            {
                if (canRefresh)
                {
                    if (templateID >= 1)
                    {
                        // AUTO applies when refresh is allowed and a template is given.
                        properties.Add("ELVABEX_SYS_RefreshOnOpen", "AUTO");
                    }
                    else
                    {
                        // Without a template, an existing non-blank value is left out of the
                        // batch, so it is not written. Convert.ToString turns null into an empty
                        // string, so a missing property counts as blank and NA is written.
                        var refreshOnOpenPrompt = Convert.ToString(ExcelUtilities.GetCustomProperty("ELVABEX_SYS_RefreshOnOpen"));

                        if (string.IsNullOrWhiteSpace(refreshOnOpenPrompt))
                        {
                            properties.Add("ELVABEX_SYS_RefreshOnOpen", "NA");
                        }
                    }
                }
                else
                {
                    // When refresh is not allowed, NA is always put in the batch.
                    properties.Add("ELVABEX_SYS_RefreshOnOpen", "NA");
                }
            }

            // All keys go in one batch through the type dispatch, and then the document is saved.
            // For Project, Save writes nothing, and with no recognised type both calls do nothing.
            SetCustomProperties(properties);
            Save();
        }
        /// <summary>
        /// Get the custom property for the document based on the type of document.
        /// </summary>
        /// <param name="propertyName">Name of the custom property to get</param>
        /// <returns>Object containing the custom value</returns>
        public object GetCustomProperty(string propertyName)
        {
            // Returns null when no type is recorded; otherwise it forwards to the helper for that
            // type.
            if (_OfficeDocumentType.HasValue)
            {
                if (_OfficeDocumentType == OfficeDocumentType.Excel && _OfficeDocumentType.HasValue)
                {
                    return _ExcelUtils.GetCustomProperty(propertyName);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Word && _OfficeDocumentType.HasValue)
                {
                    return _WordUtils.GetCustomProperty(propertyName);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Project && _OfficeDocumentType.HasValue)
                {
                    return _ProjectUtils.GetCustomProperty(propertyName);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.PowerPoint && _OfficeDocumentType.HasValue)
                {
                    return _PowerPointUtils.GetCustomProperty(propertyName);
                }
            }
            // Also reached when the type was set to Outlook, which has no helper branch.
            return null;
        }

        /// <summary>
        /// Set the custom property for the document based on the type of document.
        /// </summary>
        /// <param name="propertyName">Name for the custom property to set</param>
        /// <param name="propertyValue">Object value for the custom property to set</param>
        public void SetCustomProperty(string propertyName, object propertyValue)
        {
            // Does nothing when no type is recorded, but throws NotSupportedException for a
            // recorded type with no helper branch, namely Outlook.
            if (_OfficeDocumentType.HasValue)
            {
                if (_OfficeDocumentType == OfficeDocumentType.Excel && _OfficeDocumentType.HasValue)
                {
                    _ExcelUtils.SetCustomProperty(propertyName, propertyValue);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Word && _OfficeDocumentType.HasValue)
                {
                    _WordUtils.SetCustomProperty(propertyName, propertyValue);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Project && _OfficeDocumentType.HasValue)
                {
                    _ProjectUtils.SetCustomProperty(propertyName, propertyValue);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.PowerPoint && _OfficeDocumentType.HasValue)
                {
                    _PowerPointUtils.SetCustomProperty(propertyName, propertyValue);
                }
                else
                {
                    throw new NotSupportedException(string.Format("The {0} type is not supported for this operation.", _OfficeDocumentType));
                }
            }
        }

        /// <summary>
        /// Set multiple custom properties for the document based on the type of document.
        /// </summary>
        /// <param name="customProperties">Dictionary containing one or more key value pairs to be added as custom properties</param>
        public void SetCustomProperties(Dictionary<string, object> customProperties)
        {
            // Uses the same dispatch as SetCustomProperty but passes the whole dictionary to the
            // helper in one call.
            if (_OfficeDocumentType.HasValue)
            {
                if (_OfficeDocumentType == OfficeDocumentType.Excel && _OfficeDocumentType.HasValue)
                {
                    _ExcelUtils.SetCustomProperties(customProperties);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Word && _OfficeDocumentType.HasValue)
                {
                    _WordUtils.SetCustomProperties(customProperties);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Project && _OfficeDocumentType.HasValue)
                {
                    _ProjectUtils.SetCustomProperties(customProperties);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.PowerPoint && _OfficeDocumentType.HasValue)
                {
                    _PowerPointUtils.SetCustomProperties(customProperties);
                }
                else
                {
                    throw new NotSupportedException(string.Format("The {0} type is not supported for this operation.", _OfficeDocumentType));
                }
            }
        }

        /// <summary>
        /// Save the currently open document.
        /// </summary>
        public void Save()
        {
            // Does nothing when no type is recorded; a recorded Outlook type throws
            // NotSupportedException.
            if (_OfficeDocumentType.HasValue)
            {
                if (_OfficeDocumentType == OfficeDocumentType.Excel && _OfficeDocumentType.HasValue)
                {
                    _ExcelUtils.Save();
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Word && _OfficeDocumentType.HasValue)
                {
                    _WordUtils.Save();
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Project && _OfficeDocumentType.HasValue)
                {
                    // Project documents are not saved here.
                }
                else if (_OfficeDocumentType == OfficeDocumentType.PowerPoint && _OfficeDocumentType.HasValue)
                {
                    _PowerPointUtils.Save();
                }
                else
                {
                    throw new NotSupportedException(string.Format("The {0} type is not supported for this operation.", _OfficeDocumentType));
                }
            }
        }

        /// <summary>
        /// Save the currently open document with a new value for the document path.
        /// </summary>
        public void SaveAs(string filePath)
        {
            // Forwards the new path only to the helper; DocumentPath keeps its old value.
            if (_OfficeDocumentType.HasValue)
            {
                if (_OfficeDocumentType == OfficeDocumentType.Excel && _OfficeDocumentType.HasValue)
                {
                    _ExcelUtils.SaveAs(filePath);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Word && _OfficeDocumentType.HasValue)
                {
                    _WordUtils.SaveAs(filePath);
                }
                else if (_OfficeDocumentType == OfficeDocumentType.Project && _OfficeDocumentType.HasValue)
                {
                    // Project documents are not saved here.
                }
                else if (_OfficeDocumentType == OfficeDocumentType.PowerPoint && _OfficeDocumentType.HasValue)
                {
                    _PowerPointUtils.SaveAs(filePath);
                }
                else
                {
                    throw new NotSupportedException(string.Format("The {0} type is not supported for this operation.", _OfficeDocumentType));
                }
            }
        }

        #endregion
    }
}
