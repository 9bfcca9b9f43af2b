using System;
using System.Globalization;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Reference to a metric that should be used for sorting projects within the portfolio editor.
    /// </summary>
    [Serializable]
    public class MetricSort
    {
        #region Fields

        private string _metricID;
        private MetricSortDirection? _sortDirection;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the system name of metric to sort on.
        /// </summary>
        /// <value>
        /// The system name of metric to sort on.
        /// </value>
        public string MetricID
        {
            get
            {
                return _metricID;
            }

            set
            {
                _metricID = value;
            }
        }

        /// <summary>
        /// Gets or sets the sort direction of this metric sort.
        /// </summary>
        /// <value>
        /// The sort direction of this metric sort.
        /// </value>
        public MetricSortDirection? SortDirection
        {
            get
            {
                return _sortDirection;
            }

            set
            {
                _sortDirection = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// New instances sort ascending; the direction is null only when it is set that way
        /// explicitly.
        /// </summary>
        public MetricSort()
        {
            SortDirection = MetricSortDirection.Ascending;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Example: MetricID "Revenue" with Ascending gives "MetricSort: Revenue Ascending". A null
        /// direction prints as empty text.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "MetricSort: {0} {1}",
                this.MetricID,
                this.SortDirection);
        }

        /// <summary>
        /// MetricID is compared with ordinal, case-sensitive string equality, so "revenue" and
        /// "Revenue" are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            MetricSort otherRef = obj as MetricSort;

            if (otherRef != null && this.MetricID == otherRef.MetricID
                && this.SortDirection == otherRef.SortDirection)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Agrees with Equals: equal objects hash alike, and a null direction hashes as 0. Both
        /// members are settable, so changing one while the object is a hash set entry or dictionary
        /// key makes it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.MetricID != null ? this.MetricID.GetHashCode() : 0)
                + this.SortDirection.GetHashCode();
        }

        /// <summary>
        /// Copies both members into a new instance, which equals the source.
        /// </summary>
        public MetricSort Clone()
        {
            return new MetricSort
            {
                MetricID = this.MetricID,
                SortDirection = this.SortDirection
            };
        }

        #endregion
    }
}
