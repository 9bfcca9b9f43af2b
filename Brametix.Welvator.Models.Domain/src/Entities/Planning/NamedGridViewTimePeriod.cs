namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using System.Xml.Serialization;

    /// <summary>
    ///   Describes Date Range and Number of Intervals
    /// </summary>
    public class NamedGridViewTimePeriod
    {
        /// <summary>
        ///   Gets or sets the view id.
        /// </summary>
        [XmlAttribute]
        public int ViewId { get; set; }

        /// <summary>
        ///   Type Enum for interval type
        ///   Used to drive what SQL is used and what to show for column headers in the grid
        /// </summary>
        [XmlAttribute]
        public PlanningDateIntervalType Type { get; set; }

        /// <summary>
        /// Gets the type id; it is read only, set Type instead.
        /// </summary>
        [XmlAttribute]
        public int TypeId
        {
            get
            {
                // The numeric id is derived from Type every time it is read, so the two can never
                // disagree.
                return (int)this.Type;
            }

            // Assigning TypeId always throws NotImplementedException. Set Type instead.
            set
            {
                throw new System.NotImplementedException("This member is readonly.  Set Type");
            }
        }

        /// <summary>
        ///   Quantity of Type specified above
        ///   2 Quarters = 2 columns of Quarter statistics
        ///   3 Months = 3 columns of month statistics
        ///   5 Years = 5 columns of year statistics
        ///   etc.
        /// </summary>
        [XmlAttribute]
        public int Quantity { get; set; }
    }
}
