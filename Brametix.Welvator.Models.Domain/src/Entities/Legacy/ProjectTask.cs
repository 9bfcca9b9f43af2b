using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Entity class for a Project Plan Task.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [DataContract]
    public abstract class ProjectTask : EntityBase
    {
        #region Private variables

        /// <summary>
        /// Backing field for TemplateTypeID, so its setter can reject undefined enum values.
        /// </summary>
        private TemplateType _templateType;
        #endregion

        /// <summary>
        /// Item types of a task, as RecentHistoryItem.SetImageUrl reads them (1 is a project, 4 a
        /// gate document, 5 a resource plan).
        /// </summary>
        public enum TaskSubType
        {
            Deliverable = 2,
            Activity = 3
        }

        #region Constructors

        /// <summary>
        /// Every reference member starts non-null, so IsWorkflowActive and the refresh checks can
        /// read Project and LatestVersion directly. Workflow and WorkflowHistory are not set here
        /// and stay null.
        /// </summary>
        public ProjectTask()
        {
            this.Description = string.Empty;
            this.ID = ElvabexID.Empty;
            this.LatestVersion = new DocumentVersion();
            this.Name = string.Empty;
            this.Owner = new User();
            this.Project = new Project();
            this.PublishedVersion = new DocumentVersion();
            this.TemplateTypeID = TemplateType.None;
            this.Versions = new List<DocumentVersion>();
            this.LinkedVersion = new DocumentVersion();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the project or plan task identifier.
        /// </summary>
        [DataMember]
        public ElvabexID ID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether delete version is enabled.
        /// </summary>
        [DataMember]
        public bool DeleteVersionEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this document is locked for editing without publishing.
        /// </summary>
        [DataMember]
        public bool IsEditable { get; set; }

        /// <summary> 
        /// Gets or sets the latest version. 
        /// </summary>
        [DataMember]
        public DocumentVersion LatestVersion { get; set; }

        /// <summary>
        /// Gets or sets the version linked to the smart doc.(if there is one).
        /// </summary>
        [DataMember]
        public DocumentVersion LinkedVersion { get; set; }

        /// <summary>
        /// Gets or sets the project or plan task name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the project or plan task owner or user identifier.
        /// </summary>
        [DataMember]
        public User Owner { get; set; }

        /// <summary>
        /// Gets or sets the project or plan task phase identifier.
        /// </summary>
        [DataMember]
        public int PhaseID { get; set; }

        /// <summary>
        /// Gets or sets the project.
        /// </summary>
        [DataMember]
        public Project Project { get; set; }

        /// <summary>
        /// Gets or sets the published version.
        /// </summary>
        [DataMember]
        public DocumentVersion PublishedVersion { get; set; }


        /// <summary>
        /// Gets or sets the template type, if any.
        /// </summary>
        [DataMember]
        public TemplateType TemplateTypeID
        {
            get { return _templateType; }
            set
            {
                // Enum.IsDefined accepts only named TemplateType members. An integer cast to the
                // enum with no matching name throws, including when the setter runs during
                // deserialization.
                if (!Enum.IsDefined(typeof(TemplateType), value))
                {
                    throw new ArgumentOutOfRangeException("value", "TemplateTypeID out of range.");
                }
                else
                {
                    _templateType = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the document can be saved to the document library
        /// </summary>
        public bool CanUpdatePublish
        {
            get
            {
                // True for every template type except ProjectPlan, including None.
                return this.TemplateTypeID != TemplateType.ProjectPlan;
            }
        }

        /// <summary>
        /// Gets or sets the project or plan task document versions.
        /// </summary>
        [DataMember]
        public IList<DocumentVersion> Versions { get; set; }
        #endregion


        /// <summary>
        /// Each task type supplies its own refresh rule. The caller passes ownership and team
        /// membership in rather than the task looking them up.
        /// </summary>
        public abstract bool CanRefreshSmartDocument(int version, bool isOwner, bool isTeamMember, ProjectTask linkedTask);


        /// <summary>
        /// Gets the name of the document version.
        /// The name is a combination of the document name + version #
        /// </summary>
        /// <param name="version">The version number.</param>
        /// <param name="type">the DocumentType.</param>
        public string GetVersionName(int version, DocumentType type)
        {
            // Related documents keep the bare name. All other types append the version with no
            // separator, for example "Spec" with version 3 gives "Spec3".
            switch (type)
            {
                case DocumentType.RelatedDocument:
                    return string.Format("{0}", Name);
                default:
                    return string.Format("{0}{1}", Name, version);
            }
        }



        /// <summary>
        /// Gets or sets a value indicating whether this document is stage locked.
        /// </summary>
        public bool IsStageLocked { get; set; }

        #region Workflow properties

        /// <summary>
        /// Gets or sets the workflow ID.
        /// </summary>
        /// <value>The workflow ID.</value>
        public int WorkflowID { get; set; }

        /// <summary>
        /// Gets or sets the workflow
        /// </summary>
        /// <value>The workflow.</value>
        public Workflow Workflow { get; set; }

        /// <summary>
        /// Base implementation returns false
        /// </summary>
        public virtual bool IsWorkflowOwner
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether a workflow is used and can change states (opened).
        /// </summary>
        /// <value><c>true</c> if this instance is workflow active; otherwise, <c>false</c>.</value>
        public bool IsWorkflowActive
        {
            // Active only when neither the stage lock nor project closure applies, a workflow
            // exists, and the status is exactly 1. Status 2 counts as having a workflow but not as
            // active.
            get { return !(this.IsStageLocked || this.Project.IsClosed) && this.HasWorkflow && this.WorkflowStatus == 1; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has workflow.
        /// </summary>
        /// <value><c>true</c> if this instance has workflow; otherwise, <c>false</c>.</value>
        public bool HasWorkflow
        {
            // Either a workflow ID of 1 or more or a status of 1 or more is enough. A status of 1
            // with WorkflowID 0 still counts as having a workflow.
            get { return this.WorkflowID >= 1 || this.WorkflowStatus >= 1; }
        }

        /// <summary>
        /// Gets or sets the workflow status.
        /// </summary>
        /// <value>The workflow status.</value>
        public int WorkflowStatus { get; set; }

        /// <summary>
        /// Gets or sets the workflow history.
        /// </summary>
        /// <value>The workflow history.</value>
        [DataMember]
        public IList<WorkflowHistory> WorkflowHistory { get; set; }

        #endregion
    }
}
