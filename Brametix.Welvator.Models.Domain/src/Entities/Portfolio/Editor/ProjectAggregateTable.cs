/*
 * Holds a table of project aggregates as a list of column definitions, a list of rows and a
 * separate total row. Each getter creates an empty list or empty ProjectAggregate the first time
 * it finds null, so reads never return null, even after null is assigned. Columns carry a unique
 * name and a display name.
 */
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ProjectAggregateTable
    {
        private List<ProjectAggregateColumn> _columns;
        private List<ProjectAggregate> _rows;
        private ProjectAggregate _totalRow;

        #region Properties

        public List<ProjectAggregateColumn> Columns
        {
            get
            {
                // Assigning null is allowed; the next read replaces it with a new empty list, so
                // the null is never seen.
                if (this._columns == null)
                {
                    this._columns = new List<ProjectAggregateColumn>();
                }

                return this._columns;
            }
            set
            {
                this._columns = value;
            }
        }

        public List<ProjectAggregate> Rows
        {
            get
            {
                if (this._rows == null)
                {
                    this._rows = new List<ProjectAggregate>();
                }

                return this._rows;
            }
            set
            {
                this._rows = value;
            }
        }

        /// <summary>
        /// Kept apart from Rows, so enumerating Rows never includes the total.
        /// </summary>
        public ProjectAggregate TotalRow
        {
            get
            {
                if (this._totalRow == null)
                {
                    // Just reading TotalRow on a fresh table allocates an empty aggregate, so an
                    // unset total and an empty total look the same to callers.
                    this._totalRow = new ProjectAggregate();
                }

                return this._totalRow;
            }
            set
            {
                this._totalRow = value;
            }
        }

        #endregion
    }

    [Serializable]
    public class ProjectAggregateColumn
    {
        /// <summary>
        /// Two name prefixes declared with the column type; this class does not apply them to
        /// UniqueName itself.
        /// </summary>
        public const string PrefixTimePeriod = "TP¦";
        public const string PrefixPool = "P¦";

        #region Fields

        /// <summary>
        /// Plain fields with no lazy creation, so unlike the table these can read back as null.
        /// </summary>
        private string _uniqueName;
        private string _displayName;

        #endregion

        #region Properties

        public string UniqueName
        {
            get
            {
                return _uniqueName;
            }

            set
            {
                _uniqueName = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }

            set
            {
                _displayName = value;
            }
        }

        #endregion
    }
}
