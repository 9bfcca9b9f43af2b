/*
 * Serializable record of one timesheet approval. It has required ids for the timesheet and
 * approval type, while the approver, row and approval date are nullable and may stay unset.
 */
namespace Brametix.Welvator.Models.Domain.Entities.TimeTracking
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    /// <summary>
    /// Populated by the framework
    /// </summary>
    public class TimesheetApproval : EntityBase
    {
        #region Properties
        public int Id { get; set; }

        public int TimesheetId { get; set; }

        public int TypeId { get; set; }

        public int? ApprovedById { get; set; }

        public int? RowId { get; set; }

        public DateTime? ApprovalDate { get; set; }
        #endregion
    }
}
