using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.FileStore
{
    /// <summary>
    /// A specific version of a document held within the system.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentVersion : EntityBase
    {
        #region FIELDS
        private string _externalUri;
        private string _fileType;
        private string _fileExtension;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor. Initializes all properties.
        /// </summary>
        public DocumentVersion()
        {
            // Every string member starts out non-null except ExternalUri and SourceName, so
            // reading these fields after construction needs no null check.
            Author = String.Empty;
            Comments = String.Empty;
            ContentSource = ContentSourceType.None;
            DocType = DocumentType.None;
            DocumentID = ElvabexID.Empty;
            // Assigning null is harmless here because the getter turns a null or empty backing
            // field into an empty string on the next read.
            ExternalUri = null;
            FileLength = 0;
            FileName = String.Empty;
            // This assignment goes through the FileType setter, which calls StartsWith on the
            // value, so passing null there would throw a NullReferenceException.
            FileType = String.Empty;
            SmartDocumentData = string.Empty;
            Published = false;
            Version = 0;
        }

        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Gets or sets the Author of the document.
        /// </summary>
        [DataMember]
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the Comments associated with the document.
        /// </summary>
        [DataMember]
        public string Comments { get; set; }
        
        /// <summary>
        /// Gets or sets what the source of the content of this document.
        /// </summary>
        [DataMember]
        public ContentSourceType ContentSource { get; set; }

        /// <summary>
        /// Optional flag that specifies that when editing a Resource Plan document that
        /// saved, validated and closed events happen that the system should not prompt
        /// the user.
        /// 
        /// If false (default) when event is triggered the user will be prompted to either
        /// cancel or sync.
        /// 
        /// If true, the user will not be prompted and the current resource plan will be
        /// left as is.
        /// </summary>
        [DataMember]
        public bool DisableProjectResourcePlanPrompt { get; set; }

        /// <summary>
        /// Gets or sets the file type of the document, stored in the EnumerationTypeID
        /// of the datatable.
        /// </summary>
        [DataMember]
        public DocumentType DocType { get; set; }

        /// <summary>
        /// Gets or sets the ID of the document.
        /// (Table: Document Primary Key)
        /// (Location: DocumentID Column)
        /// </summary>
        [DataMember]
        public ElvabexID DocumentID { get; set; }

        /// <summary>
        /// Gets or sets the URI associated with an externally stored document.
        /// </summary>
        public string ExternalUri
        {
            get
            {
                // The getter rewrites the backing field as well as returning it, so the first read
                // after a set can change what later reads see.
                if (string.IsNullOrEmpty(_externalUri))
                {
                    _externalUri = string.Empty;
                }
                else
                {
                    // The value is escaped only for the well-formedness test, while the Uri is
                    // built from the unescaped text. A relative value is returned as it is.
                    if (Uri.IsWellFormedUriString(Uri.EscapeUriString(_externalUri), UriKind.RelativeOrAbsolute))
                    {
                        var newUri = new Uri(_externalUri, UriKind.RelativeOrAbsolute);
                        if (newUri.IsAbsoluteUri && newUri.IsFile)
                        {
                            _externalUri = newUri.LocalPath;
                        }
                    }
                }
                
                return _externalUri;
            }
            set
            {
                _externalUri = value;
            }
        }

        /// <summary>
        /// Gets or sets the extension of this document.
        /// (Table: Document)
        /// (Location: FileName Column)
        /// </summary>
        public string FileExtension
        {
            get
            {
                // The derived extension is returned but never cached, so it is worked out again
                // from FileName or FileType on every read until a non-empty value is set.
                if (string.IsNullOrEmpty(_fileExtension))
                {

                    String ext = string.Empty;

                    // Use filename to determine File Extension; override FileType.
                    if (!string.IsNullOrEmpty(FileName))
                    {
                        // GetExtension keeps the leading dot, so "Plan.DOCX" yields ".DOCX" with
                        // its case unchanged. Only the FileType fallback is lower-cased.
                        ext = System.IO.Path.GetExtension(FileName);
                    }

                    // if no extension found in filename, try looking at File Type
                    if (string.IsNullOrEmpty(ext))
                    {
                        // This fallback is reached when FileName has no extension.
                        // FileTypeAsExtension dereferences FileType, so a null FileType would
                        // throw here.
                        ext = this.FileTypeAsExtension;
                    }

                    return ext;
                }

                return _fileExtension;
            }
            set
            {
                _fileExtension = value;
            }
        }

        /// <summary>
        /// Gets or sets the size (in bytes) of the document stored in the datatable.
        /// </summary>
        [DataMember]
        public long FileLength { get; set; }

        /// <summary>
        /// Gets or sets the name of the document as it was uploaded into the system.
        /// (Table: Document)
        /// (Location: FileName Column)
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the plain 3 letter file type (doc, ppt, htm, etc.) of the document 
        /// uploaded into the system.
        /// (Table: Document Enumeration)
        /// (Location: EnumerationName Column)
        /// </summary>
        [DataMember]
        public string FileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                _fileType = value;
                // A single leading dot is removed, so ".doc" is stored as "doc" and "..doc" as
                // ".doc". A null value throws because StartsWith is called on it.
                if (_fileType.StartsWith(".", StringComparison.Ordinal))
                {
                    _fileType = _fileType.Substring(1);
                }
            }
        }

        /// <summary>
        /// Gets a string representing the file type's extension.
        /// </summary>
        public string FileTypeAsExtension
        {
            get 
            {
                String ext = this.FileType;

                // FileType has already had one leading dot removed, so this check only matters for
                // values that began with two dots. Those are returned unchanged and not
                // lower-cased.
                if (ext.Length > 0 && !ext.StartsWith(".", StringComparison.Ordinal))
                {
                    // For example, a FileType of "DOC" becomes ".doc". An empty FileType stays
                    // empty.
                    ext = string.Format(".{0}", ext.ToLower());
                }

                return ext;
            }
        }

        /// <summary>
        /// Gets or sets whether the document is deleted.
        /// (Table: Document)
        /// (Location: Is_Deleted Column)
        /// </summary>
        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets whether the document is an online form.
        /// </summary>
        [DataMember]
        public bool IsOnlineForm { get; set; }

        /// <summary>
        /// Gets or sets whether the document is related to
        /// a project resource plan.
        /// </summary>
        [DataMember]
        public bool IsProjectResourcePlan { get; set; }

        /// <summary>
        /// Gets or sets whether the document is a smart office.
        /// </summary>
        [DataMember]
        public bool IsSmartOffice { get; set; }
        
        /// <summary>
        /// Gets or sets the date this document was last modified.
        /// (Table: Document)
        /// (Location: Last_Modified_Date Column)
        /// </summary>
        [DataMember]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Specifies what type of project resource plan document this is.
        /// </summary>
        [DataMember]
        public ProjectResourcePlanType ProjectResourcePlanType { get; set; }

        /// <summary>
        /// Gets or sets if the document has been formally published.
        /// </summary>
        [DataMember]
        public bool Published { get; set; }

        /// <summary>
        /// This is information that was extracted from the smart document to
        /// assist with the import process.
        /// </summary>
        [DataMember]
        public string SmartDocumentData { get; set; }

        /// <summary>
        /// Gets or sets the Source Name of the document.
        /// May be an Alias returned by Office, or a User's name for upload.
        /// </summary>
        [DataMember]
        public string SourceName { get; set; }

        /// <summary>
        /// Gets or sets the date the document was uploaded.
        /// </summary>
        [DataMember]
        public DateTime? UploadedDate { get; set; }

        /// <summary>
        /// Gets or sets the user that uploaded the document.
        /// Will Be NULL if the document was uploaded automatically.
        /// </summary>
        [DataMember]
        public User UploadedBy { get; set; }

        /// <summary>
        /// Gets or sets the version of the document.
        /// </summary>
        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the preview image of the document.
        /// </summary>
        public string PreviewImage { get; set; }

        #endregion
    }
}
