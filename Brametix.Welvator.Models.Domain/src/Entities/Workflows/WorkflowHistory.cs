/*
 * Records one workflow history event: who owned and who took the step, its role, event text,
 * comment, optional decision and duration, the related object and the document versions involved.
 */
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Users;
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Workflows
{
    /// <summary>
    /// An entity about information for the workflow history.
    /// </summary>
    public class WorkflowHistory : EntityBase
    {
        #region Constructors
        /// <summary>
        /// Sets only the ID and initializes nothing else, so the strings, the User, Function and
        /// DocumentVersion members and the ActivityVersions list stay null until a caller assigns
        /// them. The parameterless form uses ID 0.
        /// </summary>
        public WorkflowHistory(int WorkflowHistoryID)
        {
            this.ID = WorkflowHistoryID;
        }

        public WorkflowHistory()
            : this(0)
        {

        }
        #endregion

        #region Public Properties
        public int ID { get; set; }
        public string OwnerLogin { get; set; }
        public string OwnerRole { get; set; }
        public string Event { get; set; }
        public string Comment { get; set; }
        public int? DecisionId { get; set; }
        public int? Duration { get; set; }
        public DateTime EventDate { get; set; }
        public string WorkflowName { get; set; }
        public string WorkflowActionName { get; set; }
        public string StepName { get; set; }
        public Function Function { get; set; }
        public bool Reauthenticated { get; set; }
        public User Owner { get; set; }
        public User TakenBy { get; set; }
        public int? ObjectId { get; set; }
        public int? ObjectTypeId { get; set; }
        public DocumentVersion DeliverableVersion { get; set; }
        public List<DocumentVersion> ActivityVersions { get; set; }
        #endregion
    }
}
