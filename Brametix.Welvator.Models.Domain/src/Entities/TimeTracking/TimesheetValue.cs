/*
 * One dated amount within a timesheet row, linked through RowID. Value is a decimal, so fractional
 * amounts keep exact precision.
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
    public class TimesheetValue : EntityBase
    {
        #region Properties
        public int RowID { get; set; }

        public DateTime Date { get; set; }

        public decimal Value { get; set; }	
        #endregion
    }
}
