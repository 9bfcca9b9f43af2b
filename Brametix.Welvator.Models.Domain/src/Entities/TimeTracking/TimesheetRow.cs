/*
 * One project's row within a timesheet, linked by TimesheetID and ProjectID, holding its extended
 * field values and its dated values. Neither list is created here, so both are null until
 * assigned.
 */
namespace Brametix.Welvator.Models.Domain.Entities.TimeTracking
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ExtendedFields;

    [Serializable]
    [DataContract]
    /// <summary>
    /// Populated by the framework
    /// </summary>
    public class TimesheetRow : EntityBase
    {
        #region Properties
        public int Id { get; set; }

        public int ProjectID { get; set; }

        public int TimesheetID { get; set; }

        public List<ExtendedFieldValue> ExtendedFieldValues { get; set; }

        public List<TimesheetValue> Values { get; set; }
        #endregion
    }
}
