using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Describes a project resource plan period.
    /// </summary>
    [DataContract]
    public class ProjectResourcePlanPeriod
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance of ProjectResourcePlanPeriod.
        /// </summary>
        public ProjectResourcePlanPeriod()
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets / sets the caption.
        /// </summary>
        [DataMember]
        public string Caption { get; set; }

        /// <summary>
        /// Gets / sets the period end date.
        /// </summary>
        [DataMember]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets / sets the period number.
        /// </summary>
        [DataMember]
        public int PeriodNumber { get; set; }

        /// <summary>
        /// Gets / sets the period start date.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }

        #endregion
    }
}
