using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Global.Utilities.IDs;


namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    #region ProjectMember

    /// <summary>
    /// Entity representing a project member.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ProjectMember : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Gives every new member a blank TeamMember so TeamMember is never null after
        /// construction. Deserialization skips this, so the payload must supply one.
        /// </summary>
        public ProjectMember()
        {
            this._teamMember = new TeamMember();
            // Ownership is not retained by default and must be switched on explicitly.
            this._retainAssignmentOwnershipOnDelete = false;
        }

        #endregion

        #region Load Phases

        /// <summary>
        /// Gets or sets the assigned stages.
        /// </summary>
        /// <value>The assigned stages.</value>
        [DataMember]
        public string AssignedStages { get; set; }


        #endregion Load Phases

        #region Actions

        #region Actions Flags

        /// <summary>
        /// Values for ActionFlag, which stores them as int. The default 0 is NoAction.
        /// </summary>
        public enum Flags
        {
            /// <summary>
            /// No Action.
            /// </summary>
            NoAction = 0,

            /// <summary>
            /// Add project member.
            /// </summary>
            AddProjectMember = 1,

            /// <summary>
            /// Update project member.
            /// </summary>
            UpdateProjectMember = 2,

            /// <summary>
            /// Remove project member.
            /// </summary>
            DeleteProjectMember = 3
        }

        #endregion

        #region _actionFlag

        /// <summary>
        /// Not range-checked. Values other than 0 to 3 are kept as they are.
        /// </summary>
        private int _actionFlag;

        #endregion _actionFlag

        #region RetainAssignmentOwnershipOnDelete

        private bool _retainAssignmentOwnershipOnDelete;

        /// <summary>
        /// Indicates whether the assignment ownership should be retained when the user is deleted.
        /// </summary>
        [DataMember]
        public bool RetainAssignmentOwnershipOnDelete
        {
            get
            {
                return _retainAssignmentOwnershipOnDelete;
            }
            set
            {
                _retainAssignmentOwnershipOnDelete = value;
            }
        }

        #endregion RetainAssignmentOwnershipOnDelete

        #region Action Flag

        /// <summary>
        /// Gets or sets the action flag.
        /// </summary> 
        [DataMember]
        public int ActionFlag
        {
            get
            {
                return _actionFlag;
            }
            set
            {
                _actionFlag = value;
            }
        }

        #endregion Action Flag

        #endregion Actions

        #region Properties

        #region Fields

        #region _function

        private Function _function;

        #endregion

        #region _id

        private ElvabexID _id;

        #endregion

        #region _projectID

        private ElvabexID _projectID;

        #endregion

        #region _teamMember

        private TeamMember _teamMember;

        #endregion

        #region _isPrimary

        private bool _isPrimary;

        #endregion

        #endregion

        #region Function

        /// <summary>
        /// Gets or sets the function.
        /// </summary>
        /// 
        /// <value>The function.</value>
        [DataMember]
        public Function Function
        {
            get
            {
                return _function;
            }
            set
            {
                _function = value;
            }
        }

        #endregion

        #region Project Member ID

        /// <summary>
        /// Gets or sets the project member ID.
        /// </summary>
        [DataMember]
        public ElvabexID ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        #endregion

        #region Project ID

        /// <summary>
        /// Gets or sets the project ID.
        /// </summary>
        [DataMember]
        public ElvabexID ProjectID
        {
            get
            {
                return _projectID;
            }
            set
            {
                _projectID = value;
            }
        }

        #endregion

        #region Team Member

        /// <summary>
        /// Gets or sets the team member.
        /// </summary>
        [DataMember]
        public TeamMember TeamMember
        {
            get
            {
                return _teamMember;
            }
            set
            {
                _teamMember = value;
            }
        }

        #endregion

        #region IsPrimary

        /// <summary>
        /// Gets or sets a value indicating whether this instance is Primary contact for project.
        /// </summary> 
        [DataMember]
        public bool IsPrimary
        {
            get
            {
                return _isPrimary;
            }
            set
            {
                _isPrimary = value;
            }
        }

        #endregion

        #endregion
    }

    #endregion ProjectMember
}
