using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.TimeTracking
{
    /// <summary>
    /// Represents a model for a whole timesheet, containing timesheet rows.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Timesheet : EntityBase
    {
        /// <summary>
        /// Gets or sets the Id of the timesheet.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Gets or sets the Start date of the timesheet.
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Gets or sets the End date of the timesheet.
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Gets or sets the User of the timesheet.
        /// </summary>
        public User User { get; set; }
        /// <summary>
        /// Gets or sets the StatusId of the timesheet.
        /// </summary>
        public int StatusId { get; set; }
        /// <summary>
        /// Gets or sets the UpdatedDate of the timesheet.
        /// </summary>
        public DateTime UpdatedDate { get; set; }
        /// <summary>
        /// Gets or sets the UpdatedById of the timesheet.
        /// </summary>
        public int UpdatedById { get; set; }
        /// <summary>
        /// Gets or sets the Comment of the timesheet.
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Gets or sets the Timesheet rows of the timesheet.
        /// </summary>
        public List<TimesheetRow> Rows { get; set; }

    }
}
