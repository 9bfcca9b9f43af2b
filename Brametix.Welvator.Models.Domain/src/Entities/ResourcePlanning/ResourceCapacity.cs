using System;

namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    /// <summary>
    /// Class representing the capacity of a specified time period
    /// for a resource
    /// </summary>
    [Serializable]
    public class ResourceCapacity
    {
        /// <summary>
        /// One capacity row per resource and time period pair.
        /// </summary>
        private int _resourceID;
        private Int32 _timePeriodID;
        /// <summary>
        /// Both values are nullable, so an unset value can be told apart from an explicit 0.
        /// </summary>
        private decimal? _capacity;
        private decimal? _unavailable;

        /// <summary>
        /// Intializes a new instance of the ResourceCapacity class.
        /// </summary>
        public ResourceCapacity() {}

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
        /// Gets or sets the capacity value for the
        /// resource and time period
        /// </summary>
        public decimal? Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        /// <summary>
        /// Gets or sets the unavailable value for the
        /// resource and time period
        /// </summary>
        public decimal? Unavailable
        {
            get { return _unavailable; }
            set { _unavailable = value; }
        }
    }

}
