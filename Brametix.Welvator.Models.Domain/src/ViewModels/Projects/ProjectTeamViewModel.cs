using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Generic;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    /// <summary>
    /// Team screen data for one project. Only the two workflow-owner lists are created by the
    /// constructor. FunctionalAreas, ProjectMembers, GatekeepersView and TimesheetAvailabilities
    /// stay null until assigned.
    /// </summary>
    [DataContract, Serializable]
    public class ProjectTeamViewModel : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Creates the deliverable and activity owner lists empty so callers can add rows straight
        /// away. The other lists are left null on purpose, and a deserialized instance may carry
        /// null for any of them.
        /// </summary>
        public ProjectTeamViewModel()
            : base()
        {
            _deliverableWorkflowActionOwners = new List<WorkflowActionOwnerView>();
            _activityWorkflowActionOwners = new List<WorkflowActionOwnerView>();
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Gets or sets the list of functional areas.
        /// </summary>
        /// <value>The list of functional areas.</value>
        private List<FunctionalArea> _functionalAreas;

        /// <summary>
        /// Gets or sets the list of functional areas.
        /// </summary>
        /// <value>The list of functional areas.</value>
        [DataMember]
        public List<FunctionalArea> FunctionalAreas
        {
            get { return _functionalAreas; }
            set { _functionalAreas = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether requestor can apply changes
        /// </summary>
        private bool _requestorCanAppyChanges;

        /// <summary>
        /// Gets or sets a value indicating whether requestor can apply changes
        /// </summary>
        /// <value>true if requestor can apply changes</value>
        [DataMember]
        public bool RequestorCanApplyChanges
        {
            // The field name is spelled differently from the property. Serialization follows the
            // property name RequestorCanApplyChanges, so renaming the field does not change the
            // contract.
            get { return _requestorCanAppyChanges; }
            set { _requestorCanAppyChanges = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether requestor can edit project members.
        /// </summary>
        /// <value>
        /// true if requestor can edit project members; otherwise, false.
        /// </value>
        private bool _requestorCanEditProjectMembers;

        /// <summary>
        /// Gets or sets a value indicating whether requestor can edit project members.
        /// </summary>
        /// <value>
        ///   <c>true</c> if requestor can edit project members; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool RequestorCanEditProjectMembers
        {
            get { return _requestorCanEditProjectMembers; }
            set { _requestorCanEditProjectMembers = value; }
        }

        /// <summary>
        /// Gets or sets the project.
        /// </summary>
        /// <value>The project.</value>
        private Project _project;

        /// <summary>
        /// Gets or sets the project.
        /// </summary>
        /// <value>The project.</value>
        [DataMember]
        public Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        /// <summary>
        /// Gets or sets the project members.
        /// </summary>
        /// <value>The project members.</value>
        private List<ProjectMember> _projectMembers;

        /// <summary>
        /// Gets or sets the project members.
        /// </summary>
        /// <value>The project members.</value>
        [DataMember]
        public List<ProjectMember> ProjectMembers
        {
            get { return _projectMembers; }
            set { _projectMembers = value; }
        }

        /// <summary>
        /// The field is singular, but the data contract uses the property name GatekeepersView.
        /// </summary>
        private List<GatekeeperView> _gatekeeperView;

        [DataMember]
        public List<GatekeeperView> GatekeepersView
        {
            get { return _gatekeeperView; }
            set { _gatekeeperView = value; }
        }

        private List<WorkflowActionOwnerView> _deliverableWorkflowActionOwners;

        [DataMember]
        public List<WorkflowActionOwnerView> DeliverableWorkflowActionOwners
        {
            get { return _deliverableWorkflowActionOwners; }
            set { _deliverableWorkflowActionOwners = value; }
        }

        private List<WorkflowActionOwnerView> _activityWorkflowActionOwners;

        [DataMember]
        public List<WorkflowActionOwnerView> ActivityWorkflowActionOwners
        {
            get { return _activityWorkflowActionOwners; }
            set { _activityWorkflowActionOwners = value; }
        }

        /// <summary>
        /// Auto-property not set by the constructor, so it is null unless the caller fills it.
        /// </summary>
        [DataMember]
        public List<DomainTableEntry> TimesheetAvailabilities { get; set; }

        [DataMember]
        public bool ProjectClassAvailableToTimesheets { get; set; }
        #endregion

        #region Internal Classes

        /// <summary>
        /// One row in the gatekeeper grid. Gatekeeper IDs and gates are carried as single strings
        /// rather than lists, so any separator format is agreed between producer and consumer, not
        /// enforced here.
        /// </summary>
        [DataContract, Serializable]
        public class GatekeeperView : EntityBase
        {
            public GatekeeperView()
                : base()
            {
            }

            private Function _function;

            [DataMember]
            public Function Function
            {
                get { return _function; }
                set { _function = value; }
            }

            private string _gatekeeperIDs;

            [DataMember]
            public string GatekeeperIDs
            {
                get { return _gatekeeperIDs; }
                set { _gatekeeperIDs = value; }
            }

            private string _gates;

            [DataMember]
            public string Gates
            {
                get { return _gates; }
                set { _gates = value; }
            }

            /// <summary>
            /// Sent with each row so the screen can lock that row by itself, separate from the
            /// screen-wide edit permissions.
            /// </summary>
            private bool _rowIsReadOnly;

            [DataMember]
            public bool RowIsReadOnly
            {
                get { return _rowIsReadOnly; }
                set { _rowIsReadOnly = value; }
            }

            private User _user;

            [DataMember]
            public User User
            {
                get { return _user; }
                set { _user = value; }
            }
        }

        /// <summary>
        /// One row for a workflow action owner. Action names and action IDs are two separate
        /// strings, and nothing here keeps their entries aligned.
        /// </summary>
        [DataContract, Serializable]
        public class WorkflowActionOwnerView : EntityBase
        {
            public WorkflowActionOwnerView()
                : base()
            {
            }

            private string _assignmentActionNameString;

            [DataMember]
            public string AssignmentActionNameString
            {
                get { return _assignmentActionNameString; }
                set { _assignmentActionNameString = value; }
            }

            private string _assignmentWorkflowActionIDString;

            [DataMember]
            public string AssignmentWorkflowActionIDString
            {
                get { return _assignmentWorkflowActionIDString; }
                set { _assignmentWorkflowActionIDString = value; }
            }

            private Function _function;

            [DataMember]
            public Function Function
            {
                get { return _function; }
                set { _function = value; }
            }

            private bool _rowIsReadOnly;

            [DataMember]
            public bool RowIsReadOnly
            {
                get { return _rowIsReadOnly; }
                set { _rowIsReadOnly = value; }
            }

            private User _user;

            [DataMember]
            public User User
            {
                get { return _user; }
                set { _user = value; }
            }
        }

        /// <summary>
        /// Nested type without base class or constructor logic. All three lists are null until set,
        /// and the type is not derived from EntityBase, unlike the other nested rows.
        /// </summary>
        [DataContract, Serializable]
        public class PresetTeamViewModel
        {
            #region Constructor

            public PresetTeamViewModel()
            {
            }

            #endregion

            #region Properties

            [DataMember]
            public List<ProjectMember> PresetTeamMembers { get; set; }

            [DataMember]
            public List<ProjectMember> PresetGateKeepers { get; set; }

            [DataMember]
            public List<ProjectMember> PresetWorkflowActionOwners { get; set; }
            #endregion
        }

        #endregion
    }
}
