using System;

namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    /// <summary>
    /// Class representing the demand total in a specified time period
    /// for a resource
    /// </summary>
    [Serializable]
    public class DemandTotal
    {
        /// <summary>
        /// One total per resource and time period pair.
        /// </summary>
        private int _resourceID;
        private Int32 _timePeriodID;
        /// <summary>
        /// Non-nullable, so a period without demand reads as 0 rather than as absent.
        /// </summary>
        private decimal _value;

        /// <summary>
        /// Intializes a new instance of the DemandTotal class.
        /// </summary>
        public DemandTotal() {}

        /// <summary>
        /// Gets or sets the resource ID
        /// </summary>
        public int ResourceID
        {
            get { return _resourceID; }
            set { _resourceID = value; }
        }

        /// <summary>
        /// Gets or sets the time period ID
        /// </summary>
        public int TimePeriodID
        {
            get { return _timePeriodID; }
            set { _timePeriodID = value; }
        }

        /// <summary>
        /// Gets or sets the total demand value for the
        /// resource and time period
        /// </summary>
        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

}
