namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    using System;

    using Brametix.Welvator.Models.Domain.Enums.Portfolio;

    /// <summary>
    ///   This class supports the use of the Aggregate Detail information retrieved from the database.
    /// </summary>
    [Serializable]
    public class AggregateDetail
    {
        /// <summary>
        /// Represents the Key property.
        /// </summary>
        private int? _key;

        /// <summary>
        /// Represents the UtilizationText property.
        /// </summary>
        private string _utilizationText;

        /// <summary>
        /// Represents the DetailType property.
        /// </summary>
        private AggregateDetailType? _detailType;

        /// <summary>
        /// Represents the Cumulative property.
        /// </summary>
        private int? _cumulative;

        /// <summary>
        /// Represents the HasCompleteDemands property.
        /// </summary>
        private bool? _hasCompleteDemands;

        /// <summary>
        /// Represents the HasCompleteCapacity property.
        /// </summary>
        private bool? _hasCompleteCapacity;

        /// <summary>
        /// Represents the HasOverbookedResource property.
        /// </summary>
        private bool? _hasOverbookedResource;

        /// <summary>
        /// Represents the HasDemands property.
        /// </summary>
        private bool? _hasDemands;

        /// <summary>
        /// Represents the HasProjectPause property.
        /// </summary>
        private bool? _hasProjectPause;

        /// <summary>
        ///   Gets or sets the Key.
        /// </summary>
        public int? Key
        {
            // Nullable; null means no key was supplied.
            get
            {
                return _key;
            }

            set
            {
                _key = value;
            }
        }

        /// <summary>
        ///   Gets or sets the UtilizationText.
        /// </summary>
        public string UtilizationText
        {
            get
            {
                return _utilizationText;
            }

            set
            {
                _utilizationText = value;
            }
        }

        /// <summary>
        ///   Gets or sets the DetailType.
        /// </summary>
        public AggregateDetailType? DetailType
        {
            get
            {
                return _detailType;
            }

            set
            {
                _detailType = value;
            }
        }

        /// <summary>
        ///   Gets or sets the Cumulative.
        /// </summary>
        public int? Cumulative
        {
            get
            {
                return _cumulative;
            }

            set
            {
                // Setting Cumulative also sets HasDemands: a value gives true and null gives
                // false. Assigning HasDemands after Cumulative overrides this, so the order of
                // assignment matters.
                _cumulative = value;
                HasDemands = value.HasValue;
            }
        }

        /// <summary>
        ///   Gets or sets the HasCompleteDemands.
        /// </summary>
        public bool? HasCompleteDemands
        {
            get
            {
                return _hasCompleteDemands;
            }

            set
            {
                _hasCompleteDemands = value;
            }
        }

        /// <summary>
        ///   Gets or sets the HasCompleteCapacity.
        /// </summary>
        public bool? HasCompleteCapacity
        {
            get
            {
                return _hasCompleteCapacity;
            }

            set
            {
                _hasCompleteCapacity = value;
            }
        }

        /// <summary>
        ///   Gets or sets the HasOverbookedResource.
        /// </summary>
        public bool? HasOverbookedResource
        {
            get
            {
                return _hasOverbookedResource;
            }

            set
            {
                _hasOverbookedResource = value;
            }
        }

        /// <summary>
        ///   Gets or sets the HasDemands.
        /// </summary>
        public bool? HasDemands
        {
            get
            {
                return _hasDemands;
            }

            set
            {
                // May be overwritten by any later assignment to Cumulative.
                _hasDemands = value;
            }
        }

        /// <summary>
        ///   Gets or sets the HasProjectPause.
        /// </summary>
        public bool? HasProjectPause
        {
            get
            {
                return _hasProjectPause;
            }

            set
            {
                _hasProjectPause = value;
            }
        }
    }
}
