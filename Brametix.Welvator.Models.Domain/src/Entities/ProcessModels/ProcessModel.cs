using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    #region ProcessModel

    /// <summary>
    /// Entity that represents a process model
    /// <para>
    /// Process Models are a collection of PMPhases, containing PMStages, PMDeliverables,
    /// and PMDecisions.
    /// </para>
    /// </summary>
    [DataContract]
    [Serializable]
    public class ProcessModel : EntityBase
    {
        #region Fields

        /// <summary>
        /// Keyed by phase ID and never serialized. After DataContract deserialization no
        /// constructor runs, so this stays null until Phases or AddPhase creates it.
        /// </summary>
        private Dictionary<ElvabexID, PMPhase> _phases;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructs a new ProcessModel object.
        /// </summary>
        public ProcessModel()
            : this(ElvabexID.Empty, null)
        { }

        /// <summary>
        /// Constructs a new ProcessModel object.
        /// </summary>
        /// <param name="processModelID">Unique identifier for the process model.</param>
        /// <param name="systemName">System name for the process model.</param>
        public ProcessModel(ElvabexID processModelID, string systemName)
        {
            // The dictionary behind Phases and PhasesList are two separate collections. Filling
            // one never fills the other.
            _phases = new Dictionary<ElvabexID, PMPhase>();
            this.ID = processModelID;
            this.SystemName = systemName;

            // Both lists start empty so callers can add to them without null checks. LayoutIds
            // gets no such setup and stays null.
            this.PhasesList = new List<PMPhase>();
            this.CategoryList = new List<Category>();
        }

        /// <summary>
        /// Finalizes an instance of the ProcessModel class.
        /// </summary> 
        ~ProcessModel()
        {
            _phases = null;
            PhasesList = null;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the ID.
        ///<para>
        /// This is a unique number assigned to each process model within the 
        /// database. ID numbers are used internally for performance and security 
        /// purposes only, and are not revealed to users.</para>
        /// </summary>
        /// 
        /// <value>The ID.</value>
        [DataMember]
        public ElvabexID ID { get; set; }

        /// <summary>
        /// Gets or sets the class ID.
        /// </summary>
        [DataMember]
        public ElvabexID ClassID { get; set; }

        /// <summary>
        /// Gets or sets the system name.
        /// </summary> 
        [DataMember]
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the process name.
        /// </summary> 
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets the phases.
        /// </summary>
        /// 
        /// <value>The phases.</value> 
        public IEnumerable<PMPhase> Phases
        {
            get
            {
                return (_phases ?? (_phases = new Dictionary<ElvabexID, PMPhase>())).Values;
            }
        }

        /// <summary>
        /// Gets or sets the list of form layout id.
        /// </summary>
        /// <value>The list of form layout id.</value>
        public List<int> LayoutIds { get; set; }

        /// <summary>
        /// Gets or sets the process type ID.
        /// </summary> 
        [DataMember]
        public int ProcessTypeID { get; set; }

        /// <summary>
        /// Gets or sets the phases list.
        /// </summary>
        /// <value> The phases list.</value>
        [DataMember]
        public List<PMPhase> PhasesList { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds a phase to the process model.
        /// </summary>
        /// <param name="phase">PMPhase to add to the process model.</param>
        public void AddPhase(PMPhase phase)
        {
            (_phases ?? (_phases = new Dictionary<ElvabexID, PMPhase>()))[phase.ID] = phase;
        }

        /// <summary>
        /// Sent with the model but never set here. Its value comes only from whoever fills the
        /// entity.
        /// </summary>
        [DataMember]
        public bool IsInUse { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        { get; set; }

        /// <summary>
        /// Gets or sets the date created.
        /// </summary>
        public DateTime DateCreated
        { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        public int CreatedBy
        { get; set; }

        /// <summary>
        /// Gets or sets the date updated.
        /// </summary>
        public DateTime DateUpdated
        { get; set; }

        /// <summary>
        /// Gets or sets the updated by.
        /// </summary>
        public int UpdatedBy
        { get; set; }

        /// <summary>
        /// Gets or sets the default owner person (DefaultOwnerID) of project created using the process model
        /// </summary>
        public int? DefaultOwner
        { get; set; }

        /// <summary>
        /// Gets or sets the default access node of project created using the process model
        /// </summary>
        /// <value>The default access node.</value>
        public int? DefaultAccessNode
        { get; set; }

        /// <summary>
        /// Gets or sets the default currency code.
        /// </summary>
        /// <value>The default currency code.</value>
        public string DefaultCurrencyCode
        { get; set; }

        /// <summary>
        /// Gets or sets the hidden tabs.
        /// </summary>
        /// <value>The hidden tabs.</value>
        public string HiddenTabs
        { get; set; }

        /// <summary>
        /// Gets or sets the initial tab.
        /// </summary>
        /// <value>The initial tab.</value>
        public string InitialTab
        { get; set; }

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        /// <value>The categories.</value>
        public string Categories
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [hide from add new project].
        /// </summary>
        /// <value><c>true</c> if [hide from add new project]; otherwise, <c>false</c>.</value>
        public bool HideFromAddNewProject
        { get; set; }

        /// <summary>
        /// Gets or sets the start date display name.
        /// </summary>
        /// <value>The start date display name.</value>
        public string StartDateDisplayName
        { get; set; }

        /// <summary>
        /// Gets or sets the end date display name.
        /// </summary>
        /// <value>The end date display name.</value>
        public string EndDateDisplayName
        { get; set; }

        /// <summary>
        /// Gets or sets process mode's snapshot identifier
        /// </summary>
        /// <value>The id of ProcessMode from which snapshot was taken/>.</value>
        public int SnapshotProcessModelID
        { get; set; }

        /// <summary>
        /// Gets or sets the snapshot process model version.
        /// </summary>
        /// <value>
        /// The snapshot process model version.
        /// </value>
        public Int32? SnapshotVersion
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [hide idea attachments].
        /// </summary>
        /// <value><c>true</c> if [hide idea attachments]; otherwise, <c>false</c>.</value>
        public bool HideIdeaAttachments
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [hide idea type].
        /// When true, users are not able to change 
        /// the idea type/ or changes to the idea type inherited from the parent, cannot be saved.
        /// When false,idea type is editable
        /// </summary>
        /// <value><c>true</c> if [hide idea type]; otherwise, <c>false</c>.</value>
        public bool HideIdeaType
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [hide idea notification].
        /// </summary>
        /// <value><c>true</c> if [hide idea notification]; otherwise, <c>false</c>.</value>
        public bool HideIdeaNotification
        { get; set; }

        /// <summary>
        /// Gets or sets the mid process start datat type for project creation.
        /// </summary> 
        public int CreationMidProcessStartTypeID
        { get; set; }

        /// <summary>
        /// Gets or sets the mid process start datat type for project migration.
        /// </summary> 
        public int MigrationMidProcessStartTypeID
        { get; set; }

        /// <summary>
        /// Gets or sets the idea deliverable ID.
        /// </summary>
        /// <value>The idea deliverable ID.</value> 
        /// <remarks>This property will be used only for Welvator.Portal. We need to have this information 
        /// in ProcessModel calss because the user may not necessarily be a team member of the project.</remarks>
        public int IdeaDeliverableID
        { get; set; }

        /// <summary>
        /// Gets or sets the categories list.
        /// </summary>
        /// <value> The categories list.</value>
        [DataMember]
        public List<Category> CategoryList { get; set; }

        #endregion Methods
    }

    #endregion ProcessModel
}
