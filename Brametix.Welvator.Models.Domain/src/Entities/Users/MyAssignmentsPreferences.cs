using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Preferences for My Assignments.
    /// </summary>
    [DataContract,
    Serializable()]
    public class MyAssignmentsPreferences : EntityBase
    {
        /// <summary>
        /// Every flag defaults to false. A freshly built instance turns off every category, date
        /// range and state.
        /// </summary>
        private bool _showFutureAssignments;
        private bool _showCurrentAssignments;
        private bool _showPastAssignments;
        private bool _showProjectTasks;
        private bool _showActivities;
        private bool _showDeliverables;
        private bool _showRoutedForApproval;
        private bool _showNotRequired;
        private bool _showCompleted;

        /// <summary>
        /// Default constructor
        /// </summary>
        public MyAssignmentsPreferences()
        { }

        #region properties

        /// <summary>
        /// Boolean indicating whether or not to show deliverables that are not yet available for work.
        /// </summary>
        [DataMember]
        public bool ShowFutureAssignments
        {
            // Future, current and past are three separate flags, not one choice. Any combination,
            // including none, can be stored.
            get { return this._showFutureAssignments; }
            set { this._showFutureAssignments = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show deliverables that are available for work.
        /// </summary>
        [DataMember]
        public bool ShowCurrentAssignments
        {
            get { return this._showCurrentAssignments; }
            set { this._showCurrentAssignments = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show deliverables that are for work that has passed its due date.
        /// </summary>
        [DataMember]
        public bool ShowPastAssignments
        {
            get { return this._showPastAssignments; }
            set { this._showPastAssignments = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show task types that are Project Task (true) or not (false).
        /// </summary>
        [DataMember]
        public bool ShowProjectTasks
        {
            // Task type and task state are filtered by separate flags. A caller has to set both
            // kinds to get any results.
            get { return this._showProjectTasks; }
            set { this._showProjectTasks = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show task States that are Activity (true) or not (false).
        /// </summary>
        [DataMember]
        public bool ShowActivities
        {
            get { return this._showActivities; }
            set { this._showActivities = value; }
        }



        /// <summary>
        /// Boolean indicating whether or not to show task States that are Deliverable (true) or not (false).
        /// </summary>
        [DataMember]
        public bool ShowDeliverables
        {
            get { return this._showDeliverables; }
            set { this._showDeliverables = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show workflow deliverables where the user has not yet been routed.
        /// </summary>
        [DataMember]
        public bool ShowRoutedForApproval
        {
            // This flag concerns deliverables the user has not yet been routed for, despite the
            // property name.
            get { return this._showRoutedForApproval; }
            set { this._showRoutedForApproval = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show Not Required deliverables
        /// </summary>
        [DataMember]
        public bool ShowNotRequired
        {
            // Not Required and Completed are extra filters on top of the date and state flags
            // above.
            get { return this._showNotRequired; }
            set { this._showNotRequired = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show Completed deliverables
        /// </summary>
        [DataMember]
        public bool ShowCompleted
        {
            get { return this._showCompleted; }
            set { this._showCompleted = value; }
        }

        #endregion
    }
}
