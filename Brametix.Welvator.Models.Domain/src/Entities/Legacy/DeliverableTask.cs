using System;
using System.Collections.Generic;
using System.Linq;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// A deliverable task holds its own activity tasks and carries routing and workflow settings on
    /// top of Task.
    /// </summary>
    public class DeliverableTask : Task
    {
        /// <summary>
        /// This list is always created in the constructor, so it is never null.
        /// </summary>
        private List<ActivityTask> _activities;
        private TemplateType _templateType;

        #region constructors

        /// <summary>
        /// Initializes a new instance for the given deliverable without an owner project.
        /// </summary>
        public DeliverableTask(ElvabexID deliverableID)
            : this(deliverableID, null)
        {

        }

        /// <summary>
        /// Both constructors pass through here. The single-argument form passes a null owner
        /// project.
        /// </summary>
        public DeliverableTask(ElvabexID deliverableID, Project ownerProject)
            : base(deliverableID, ownerProject)
        {
            // The list must exist before AddActivity runs, because AddActivity calls Contains on
            // it.
            _activities = new List<ActivityTask>();
        }

        #endregion

        /// <summary>
        /// Gets a read-only view of this deliverable's activity tasks.
        /// </summary>
        /// <value>Activities.</value>
        public IEnumerable<ActivityTask> Activities
        {
            get
            {
                // The backing list itself is returned, typed as IEnumerable. Enumerating it while
                // AddActivity runs would throw.
                return _activities;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether deliverable can not be required.
        /// </summary>
        /// <value>If set to <c>null</c> will default to false; otherwise, <c>true</c> if not required is enabled; otherwise, <c>false</c>.</value>
        public bool NotRequiredEnabled { get; set; }

        /// <summary>
        /// Gets whether this deliverable is considered online.  An online deliverable does not have routing structures. 
        /// </summary>
        /// <value>The type of the template.</value>
        public TemplateType TemplateTypeID
        {
            get
            {
                return _templateType;
            }
            set
            {
                // Enum.IsDefined accepts only named members. An unnamed integer, or a combination
                // of flag values, throws.
                if (!Enum.IsDefined(typeof(TemplateType), value))
                {
                    throw new ArgumentOutOfRangeException("value", "TemplateTypeID out of range.");
                }

                _templateType = value;
            }
        }

        #region Approval properties

        /// <summary>
        /// Gets whether this deliverable uses the approval structure.
        /// </summary>
        /// <value>The type of the template.</value>
        public bool RoutingEnabled
        {
            get
            {
                // Both 0 and 1 count as no routing. Only 2 and above turn routing on.
                return RoutingTypeID > 1;
            }
        }

        /// <summary>
        /// Gets or sets the routing structure type.
        /// </summary>
        /// <value>The type of the routing.</value>
        public int RoutingTypeID { get; set; }

        #endregion

        #region public methods

        /// <summary>
        /// Adds the activity.
        /// </summary>
        /// <param name="activity">The activity.</param>
        public void AddActivity(ActivityTask activity)
        {
            // Contains compares using Equals, so adding the same activity twice leaves one entry.
            // The check walks the whole list, making each add linear.
            if (!_activities.Contains(activity))
            {
                _activities.Add(activity);
            }
        }

        #endregion

        #region Update workflow

        /// <summary>
        /// Gets or sets the selected workflow.
        /// </summary>
        /// <value>The selected workflow.</value>
        public int WorkflowID { get; set; }

        /// <summary>
        /// Determines whether deliverable has a workflow.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has workflow; otherwise, <c>false</c>.
        /// </value>
        public bool HasWorkflow
        {
            get
            {
                // Any value of zero or below means no workflow, including the default of 0.
                return WorkflowID > 0;
            }
        }

        /// <summary>
        /// Used to determine whether a deliverable can be submitted for approval with incompleted activities.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [workflow require activities complete]; otherwise, <c>false</c>.
        /// </value>
        public bool WorkflowRequireActivitiesComplete { get; set; }

        #endregion
    }
}
