using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Request for chart values. Metrics and target table columns are named by system name, not by
    /// ID. The nullable flags let a caller leave an option unset, which is distinct from false.
    /// </summary>
    [Serializable]
    public class ChartParameters
    {
        #region Properties

        /// <summary>
        /// Gets or sets the name metric system name.
        /// </summary>
        /// <value>
        /// The name metric system name.
        /// </value>
        public string NameMetricSystemName { get; set; }

        /// <summary>
        /// Gets or sets the secondary name metric system name.
        /// </summary>
        /// <value>
        /// The secondary name metric system name.
        /// </value>
        public string SecondaryNameMetricSystemName { get; set; }

        /// <summary>
        /// Gets or sets the value metric system names.
        /// </summary>
        /// <value>
        /// The value metric system names.
        /// </value>
        public List<string> ValueMetricSystemNames { get; set; }

        /// <summary>
        /// Gets or sets the sort metric system name.
        /// </summary>
        /// <value>
        /// The sort metric system name.
        /// </value>
        public string SortMetricSystemName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether sort is ascending or not.
        /// </summary>
        /// <value>
        /// A value indicating whether sort is ascending or not.
        /// </value>
        public bool? IsSortAscending { get; set; }

        /// <summary>
        /// Gets or sets the name of the target table system.
        /// </summary>
        /// <value>
        /// The name of the target table system.
        /// </value>
        public string TargetTableSystemName { get; set; }

        /// <summary>
        /// Gets or sets the name of the target name column system.
        /// </summary>
        /// <value>
        /// The name of the target name column system.
        /// </value>
        public string TargetNameColumnSystemName { get; set; }

        /// <summary>
        /// Gets or sets the name of the target value column system.
        /// </summary>
        /// <value>
        /// The name of the target value column system.
        /// </value>
        public string TargetValueColumnSystemName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to return the calculated value for a resource over the value for each time period
        /// </summary>
        /// <value>
        /// A value indicating whether to return as rows or values for each time period.
        /// </value>
        public bool? AsRows { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cell is for a resource or not
        /// </summary>
        /// <value>
        /// A value indicating whether the cell is for a resource or not.
        /// </value>
        public bool? IsResource { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is by resource pools.
        /// </summary>
        /// <value>
        /// A value indicating whether is by resource pools.
        /// </value>
        public bool? IsByPools { get; set; }

        #endregion
    }

    /// <summary>
    /// Chart result held as column name to value pairs.
    /// </summary>
    [Serializable]
    public class ChartData
    {
        /// <summary>
        /// Stays null until Columns is first read or set.
        /// </summary>
        private Dictionary<string, object> _columns;

        #region Properties

        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        /// <value>
        /// The columns.
        /// </value>
        public Dictionary<string, object> Columns
        {
            get
            {
                // Created on first read, so callers can add to Columns without a null check.
                // Setting null makes the next read create a new empty dictionary.
                if (this._columns == null)
                {
                    // Keys match ignoring case under ordinal rules, so "Revenue" and "REVENUE"
                    // address one entry, and adding both throws on the duplicate key.
                    this._columns =
                        new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                }

                return this._columns;
            }
            set
            {
                // A dictionary passed in is stored as is and keeps its own comparer, which may be
                // case-sensitive; the lookup rule above then no longer holds.
                this._columns = value;
            }
        }

        #endregion
    }
}
