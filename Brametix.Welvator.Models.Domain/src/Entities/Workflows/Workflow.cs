/*
 * Describes a workflow and its actions, and answers three yes/no questions by scanning
 * WorkflowActions: whether any action has an active owner, whether any action reports
 * OwnerHasDrRole, and whether the requestor can contribute. Each answer is false when the list is
 * null.
 */
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brametix.Welvator.Models.Domain.Entities.Workflows
{
    public class Workflow : EntityBase
    {
        #region Constructor
        /// <summary>
        /// Only this constructor creates the WorkflowActions list; Workflow(int) leaves it null,
        /// which is why each derived property checks for null before scanning.
        /// </summary>
        public Workflow()
            : this(0)
        {
            this.WorkflowActions = new List<WorkflowAction>();
        }

        public Workflow(int workflowID)
        {
            this.ID = workflowID;
        }
        #endregion

        #region Public Properties
        public int ID { get; set; }
        public string Name { get; set; }
        public string SystemName { get; set; }
        public string Description { get; set; }
        public DateTime DateCreated { get; set; }
        public User WorkflowCreator { get; set; }
        public bool IsExistingWorkflow { get; set; }
        public bool IsInUseByProcessModel { get; set; }
        public DateTime DateUpdated { get; set; }
        public User WorkflowUpdater { get; set; }
        public bool IsActive { get; set; }
        #endregion

        #region IEntityRelation Members

        public List<WorkflowAction> WorkflowActions { get; set; }

        #endregion

        public bool AllowContinueOnReject { get; set; }

        public bool IsActiveOwner
        {
            get
            {
                if (this.WorkflowActions != null)
                {
                    return this.WorkflowActions.Any(s => s.IsActiveOwner);
                }
                return false;
            }
        }

        public bool OwnerHasDrRole
        {
            get
            {
                if (this.WorkflowActions != null)
                {
                    return this.WorkflowActions.Any(x => x.OwnerHasDrRole);
                }
                return false;
            }
        }

        /// <summary>
        /// True when some action is Active, editable, and owned either by the requestor (owner ID
        /// equals RequestorID) or by someone whose owner ID.ID is a key in Delegators; a null list
        /// short-circuits to false. Example: an Active, CanEdit action whose owner ID.ID is 7
        /// counts if Delegators has key 7.
        /// </summary>
        public bool RequestorCanContributeForWorkflow
        {
            get
            {
                return this.WorkflowActions != null && this.WorkflowActions.Any(s =>
                        (s.WorkflowActionOwner.ID.Equals(this.RequestorID) ||
                            this.Delegators.ContainsKey(s.WorkflowActionOwner.ID.ID)) &&
                        s.ActionState == ActionState.Active && s.CanEdit
                );
            }
        }

    }
}
