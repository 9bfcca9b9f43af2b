/*
 * Describes one row of a project's stages grid: the stage's ID and name, its owner and users, its
 * status and the status choices offered, its function, its dates, up to four document versions and
 * the template tied to it, plus string grid and parent IDs. Five CanUpdate flags start as true.
 * The class holds values only; each property reads and writes its own field and no setter touches
 * another member. When it is serialized as a data contract, only the [DataMember] properties are
 * written.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Welvator.Models.Domain.Entities;


namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    /// <summary>
    /// Object that is placed in the StageGridRow scollection. It contains all of the information needed to populate the ProjectStages control.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectStagesRow
    {
        #region Fields (30) 

        /// <summary>
        /// These five permission flags start as true, so a new row allows every edit until a caller
        /// clears them. DataContractSerializer does not run field initializers when it builds an
        /// object, so a flag missing from the incoming data reads back false rather than true.
        /// </summary>
        private bool _canUpdateDeadline = true;
        private bool _canUpdateFunction = true;
        private bool _canUpdateOwner = true;
        private bool _canUpdateStartDate = true;
        private bool _canUpdateStatus = true;
        /// <summary>
        /// Calculated dates are held beside the plain Deadline; nothing here derives one from the
        /// other, so the two can differ.
        /// </summary>
        private CalculatedDate _calculatedDeadline;
        private CalculatedDate _calculatedStartDate;
        private DateTime? _deadline;
        /// <summary>
        /// The DocumentVersion fields use the full type name because the FileStore namespace is not
        /// imported in this file.
        /// </summary>
        private Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion _document;
        private Brametix.Welvator.Models.Domain.Enums.DocumentType _docType;
        private DateTime? _finishDate;
        private int _functionID;
        private string _functionName;
        /// <summary>
        /// GridID and ParentID are strings, kept apart from the int ID; nothing here keeps them in
        /// step.
        /// </summary>
        private string _gridID;
        private int _id;
        private string _iconPath;
        /// <summary>
        /// IsDirty is a plain flag: no setter in this class changes it, so code that edits a row
        /// must set it itself for a later check to see the change.
        /// </summary>
        private bool _isDirty;
        private bool _isWorkflowActive;
        private Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion _latestVersion;
        private Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion _linkedVersion;
        private string _name;
        /// <summary>
        /// Owner is a single User held apart from Users; nothing requires the owner to appear in
        /// that sequence.
        /// </summary>
        private User _owner;
        private string _parentID;
        private Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion _publishedVersion;
        /// <summary>
        /// StatusID, StatusName and the Statuses choices are separate values; nothing checks that
        /// the ID or name matches an entry, and an unset StatusID reads as 0.
        /// </summary>
        private int _statusID;
        private string _statusComment;
        /// <summary>
        /// Each status choice is a string key with a string value; the list stays null until
        /// assigned.
        /// </summary>
        private List<KeyValuePair<string, string>> _statuses;
        private string _statusName;
        private Template _template;
        /// <summary>
        /// Users is typed as IEnumerable, so whatever sequence is assigned is stored as is; a
        /// deferred query is run again each time it is enumerated, serialization included.
        /// </summary>
        private IEnumerable<User> _users;

        #endregion Fields 

        #region Properties (30) 

        /// <summary>
        /// IsDirty is part of the data contract, so the flag travels with the row when it is
        /// serialized.
        /// </summary>
        [DataMember]
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        [DataMember]
        public bool IsWorkflowActive
        {
            get { return _isWorkflowActive; }
            set { _isWorkflowActive = value; }
        }

        [DataMember]
        public DocumentType DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }

        [DataMember]
        public DateTime? Deadline
        {
            get { return _deadline; }
            set { _deadline = value; }
        }

        [DataMember]
        public DateTime? FinishDate
        {
            get { return _finishDate; }
            set { _finishDate = value; }
        }

        [DataMember]
        public string ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }

        /// <summary>
        /// Gets or sets GridID.
        /// </summary>
        [DataMember]
        public string GridID
        {
            get { return _gridID; }
            set { _gridID = value; }
        }

        /// <summary>
        /// Path to the Type Image
        /// </summary>
        [DataMember]
        public string IconPath
        {
            get { return _iconPath; }
            set { _iconPath = value; }
        }

        /// <summary>
        /// ID of the stage
        /// </summary>
        [DataMember]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Latest version of the Document
        /// </summary>
        [DataMember]
        public Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion LatestVersion
        {
            get { return _latestVersion; }
            set { _latestVersion = value; }
        }

        /// <summary>
        /// Version that the document is linked to. Only used for Shared Documents
        /// </summary>
        [DataMember]
        public Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion LinkedVersion
        {
            get { return _linkedVersion; }
            set { _linkedVersion = value; }
        }

        /// <summary>
        /// Name of the stage.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public User Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// All users associated to the stage
        /// </summary>
        [DataMember]
        public IEnumerable<User> Users
        {
            get { return _users; }
            set { _users = value; }
        }

        /// <summary>
        /// Published document
        /// </summary>
        [DataMember]
        public Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion PublishedVersion
        {
            get { return _publishedVersion; }
            set { _publishedVersion = value; }
        }

        /// <summary>
        /// Document associated with the stage. Will be null if Template flag is set
        /// </summary>
        [DataMember]
        public Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion Document
        {
            // This class does not enforce the rule in the summary; the code that fills the row
            // must leave Document null when Template is set.
            get { return _document; }
            set { _document = value; }
        }

        /// <summary>
        /// Each CanUpdate property exposes one of the flags that start as true; see the field
        /// initializers for how deserialization can leave them false.
        /// </summary>
        [DataMember]
        public bool CanUpdateDeadline
        {
            get { return _canUpdateDeadline; }
            set { _canUpdateDeadline = value; }
        }

        [DataMember]
        public bool CanUpdateFunction
        {
            get { return _canUpdateFunction; }
            set { _canUpdateFunction = value; }
        }

        [DataMember]
        public bool CanUpdateOwner
        {
            get { return _canUpdateOwner; }
            set { _canUpdateOwner = value; }
        }

        [DataMember]
        public bool CanUpdateStartDate
        {
            get { return _canUpdateStartDate; }
            set { _canUpdateStartDate = value; }
        }

        [DataMember]
        public bool CanUpdateStatus
        {
            get { return _canUpdateStatus; }
            set { _canUpdateStatus = value; }
        }

        /// <summary>
        /// Template used to create the Document
        /// </summary>
        [DataMember]
        public Template Template
        {
            get { return _template; }
            set { _template = value; }
        }

        /// <summary>
        /// Gets or sets StatusID.
        /// </summary>
        [DataMember]
        public int StatusID
        {
            get { return _statusID; }
            set { _statusID = value; }
        }

        /// <summary>
        /// Gets or sets StatusComment.
        /// </summary>
        [DataMember]
        public string StatusComment
        {
            get { return _statusComment; }
            set { _statusComment = value; }
        }

        /// <summary>
        /// Gets or sets StatusName.
        /// </summary>
        [DataMember]
        public string StatusName
        {
            get { return _statusName; }
            set { _statusName = value; }
        }

        /// <summary>
        /// Gets or sets Statuses.
        /// </summary>
        [DataMember]
        public List<KeyValuePair<string, string>> Statuses
        {
            get { return _statuses; }
            set { _statuses = value; }
        }

        /// <summary>
        /// Gets or sets FunctionID.
        /// </summary>
        [DataMember]
        public int FunctionID
        {
            // FunctionID and FunctionName are independent; an unset ID reads as 0 and nothing
            // checks the name against it.
            get { return _functionID; }
            set { _functionID = value; }
        }

        /// <summary>
        /// Gets or sets FunctionName.
        /// </summary>
        [DataMember]
        public string FunctionName
        {
            get { return _functionName; }
            set { _functionName = value; }
        }

        [DataMember]
        public CalculatedDate CalculatedDeadline
        {
            get { return _calculatedDeadline; }
            set { _calculatedDeadline = value; }
        }

        /// <summary>
        /// The start date exists here only in calculated form, unlike the deadline, which has both
        /// Deadline and CalculatedDeadline.
        /// </summary>
        [DataMember]
        public CalculatedDate CalculatedStartDate
        {
            get { return _calculatedStartDate; }
            set { _calculatedStartDate = value; }
        }

        #endregion Properties 
    }
}
