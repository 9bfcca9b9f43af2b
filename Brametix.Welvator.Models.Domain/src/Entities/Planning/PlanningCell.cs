namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using System;

    using Brametix.Welvator.Models.Domain.Entities.Base;
    using Brametix.Global.Models.Domain.Exceptions;

    /// <summary>
    ///   This class represents a single cell of data for a Planning grid.
    /// </summary>
    public class PlanningCell : PlanningMetric
    {
        /// <summary>
        ///   Gets or sets DateIntervalType
        /// </summary>
        /// <value>
        ///   DateIntervalType
        /// </value>
        public PlanningDateIntervalType DateIntervalType { get; set; }

        /// <summary>
        ///   Gets or sets DateInterval
        /// </summary>
        /// <value>
        ///   DateInterval
        /// </value>
        public int DateInterval { get; set; }

        /// <summary>
        /// Gets or sets PlanningNodeType
        /// </summary>
        /// <value>PlanningNodeType</value>
        public PlanningNodeType PlanningNodeType { get; set; }

        /// <summary>
        /// Gets or sets Element
        /// </summary>
        /// <value>Element</value>
        public PlanningNode Element { get; set; }

        /// <summary>
        /// Distinguishes cells backed by metadata from cells backed by metric values.
        /// </summary>
        public bool IsMetadata { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether element has children nodes
        /// </summary>
        /// Used for determining plus/minus states on drill in/out nodes
        /// <value><c>true</c> if [has children]; otherwise, <c>false</c>.</value>
        public bool HasChildren { get; set; }

        /// <summary>
        /// Gets or sets the position of the node within its siblings
        /// </summary>
        public int? DisplaySequence { get; set; }

        /// <summary>
        /// Gets the end date.
        /// </summary>
        public DateTime? EndDate
        {
            get
            {
                // DataTypeID is nullable. The equality test is false when it is null, so the
                // HasValue check adds no extra case.
                var dataType = this.DataTypeID;

                // An end date exists only for Date cells that have a DateValue and a positive
                // DateInterval. Every other combination yields null.
                if (dataType == (int)DataType.Date && dataType.HasValue && this.DateValue.HasValue && this.DateInterval > 0)
                {
                    // The end is the last day of the interval starting at DateValue. For example,
                    // 1 Jan with Month gives 31 Jan, and with Quarter gives 31 Mar.
                    switch (this.DateIntervalType)
                    {
                        case PlanningDateIntervalType.Month: return this.DateValue.Value.AddMonths(1).AddDays(-1);
                        case PlanningDateIntervalType.Quarter: return this.DateValue.Value.AddMonths(3).AddDays(-1);
                        case PlanningDateIntervalType.Year: return this.DateValue.Value.AddYears(1).AddDays(-1);
                        // For example, 1 Jan 2020 with ThreeYears gives 31 Dec 2022: three years
                        // are added, then one day is taken away.
                        case PlanningDateIntervalType.ThreeYears: return this.DateValue.Value.AddYears(3).AddDays(-1);
                        case PlanningDateIntervalType.FiveYears: return this.DateValue.Value.AddYears(5).AddDays(-1);
                    }
                }

                // Interval types not listed in the switch also fall through to null.
                return null;
            }
        }

        public int? Month { get; set; }

        /// <summary>
        /// Gets or sets localized label.
        /// </summary>
        /// <value>
        /// The localized label.
        /// </value>
        public string LocalizedLabel { get; set; }

        /// <summary>
        /// Gets or sets the year.
        /// </summary>
        /// <value>
        /// The year.
        /// </value>
        public int? Year { get; set; }
    }
}
