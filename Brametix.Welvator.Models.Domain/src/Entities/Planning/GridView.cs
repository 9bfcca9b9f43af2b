using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    /// <summary>
    /// A grid whose two axes are each described by an object type and ID, with optional time
    /// periods and start date.
    /// </summary>
    public class GridView : View
    {
        /// <summary>
        /// The object type of the horizontal axis of the grid
        /// </summary>
        public ObjectType? HorizontalObjectType { get; set; }
        /// <summary>
        /// The id of the horizontal object, e.g. a metric, or category id
        /// </summary>
        public int? HorizontalObjectId { get; set; }
        /// <summary>
        /// The object type of the vertical axis of the grid
        /// </summary>
        public ObjectType? VerticalObjectType { get; set; }
        /// <summary>
        /// The id of the vertical object, e.g. a metric, or category id
        /// </summary>
        public int? VerticalObjectId { get; set; }
        /// <summary>
        /// The viewable date range for the horizontal time axis
        /// </summary>
        public List<Period> HorizontalTimePeriods { get; set; }
        /// <summary>
        /// The viewable date range for the vertical time axis
        /// </summary>
        public List<Period> VerticalTimePeriods { get; set; }
        /// <summary>
        /// The Start Date to be shown in the time buckets for the Horizontal axis
        /// </summary>
        public DateTime? HorizontalStartDate { get; set; }
        /// <summary>
        /// The Start Date to be shown in the time buckets for the Vertical axis
        /// </summary>
        public DateTime? VerticalStartDate { get; set; }
    }
}
