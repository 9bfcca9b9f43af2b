/*
 * Holds one row of resource demand figures for a pool and time period: demand and capacity totals,
 * utilization, delta values with their text and type, and a set of integer marks. Rows form a tree
 * through Children, and ParentKey can also refer to a parent row. The class extends
 * AggregateDetail and adds only pass-through properties. No getter computes or checks anything, so
 * every figure, including derived ones such as utilization or deltas, must be filled in by whoever
 * builds the row.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class DemandDetail : AggregateDetail
    {
        #region Fields

        /// <summary>
        /// Every field is nullable or a reference type, so a field nobody sets reads back as null,
        /// which is how an absent figure differs from a real zero.
        /// </summary>
        private string _name;
        private string _units;
        private decimal? _demandTotal;
        private decimal? _netCapacity;
        private decimal? _demandCumulative;
        /// <summary>
        /// Held as int, so any fractional utilization has to be rounded before it is stored.
        /// </summary>
        private int? _utilization;
        private int? _deltaPercent;
        /// <summary>
        /// Delta is kept in three forms, percent, units and text, plus a type; nothing here keeps
        /// them consistent, so a change to one must be made to the others by the caller.
        /// </summary>
        private string _deltaText;
        private AggregateDetailType? _deltaType;
        private decimal? _deltaUnits;
        private int? _projectID;
        private string _systemName;
        private int? _noCapacity;
        private int? _maxCumulative;
        private string _cumulativeText;
        private int? _hundredMark;
        /// <summary>
        /// HundredMark, ThresholdMark, NoCapacityMark and BoinMark are plain nullable ints with no
        /// range check or ordering rule between them.
        /// </summary>
        private int? _thresholdMark;
        private int? _noCapacityMark;
        private int? _boinMark;
        /// <summary>
        /// ParentKey and Children are independent: adding a row to Children does not set its
        /// ParentKey, and setting ParentKey does not attach the row to any list.
        /// </summary>
        private int? _parentKey;
        private List<DemandDetail> _children;
        private int? _poolID;
        private int? _timePeriodID;
        private bool? _isUpdated;

        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public string Units
        {
            get
            {
                return _units;
            }

            set
            {
                _units = value;
            }
        }

        /// <summary>
        /// Decimal, unlike the int-based utilization and mark fields, so totals keep their
        /// fractional part.
        /// </summary>
        public decimal? DemandTotal
        {
            get
            {
                return _demandTotal;
            }

            set
            {
                _demandTotal = value;
            }
        }

        public decimal? NetCapacity
        {
            get
            {
                return _netCapacity;
            }

            set
            {
                _netCapacity = value;
            }
        }

        public decimal? DemandCumulative
        {
            get
            {
                return _demandCumulative;
            }

            set
            {
                _demandCumulative = value;
            }
        }

        /// <summary>
        /// Returns the stored int as set; it is not derived from DemandTotal and NetCapacity on
        /// read.
        /// </summary>
        public int? Utilization
        {
            get
            {
                return _utilization;
            }

            set
            {
                _utilization = value;
            }
        }

        /// <summary>
        /// An int, so a delta such as 12.5 percent must be rounded before it is stored.
        /// </summary>
        public int? DeltaPercent
        {
            get
            {
                return _deltaPercent;
            }

            set
            {
                _deltaPercent = value;
            }
        }

        public string DeltaText
        {
            get
            {
                return _deltaText;
            }

            set
            {
                _deltaText = value;
            }
        }

        /// <summary>
        /// Uses the AggregateDetailType enum; null means no type was assigned.
        /// </summary>
        public AggregateDetailType? DeltaType
        {
            get
            {
                return _deltaType;
            }

            set
            {
                _deltaType = value;
            }
        }

        public decimal? DeltaUnits
        {
            get
            {
                return _deltaUnits;
            }

            set
            {
                _deltaUnits = value;
            }
        }

        public int? ProjectID
        {
            get
            {
                return _projectID;
            }

            set
            {
                _projectID = value;
            }
        }

        public string SystemName
        {
            get
            {
                return _systemName;
            }

            set
            {
                _systemName = value;
            }
        }

        public int? NoCapacity
        {
            get
            {
                return _noCapacity;
            }

            set
            {
                _noCapacity = value;
            }
        }

        public int? MaxCumulative
        {
            get
            {
                return _maxCumulative;
            }

            set
            {
                _maxCumulative = value;
            }
        }

        /// <summary>
        /// Text form kept separately from DemandCumulative and MaxCumulative; it is not formatted
        /// from them.
        /// </summary>
        public string CumulativeText
        {
            get
            {
                return _cumulativeText;
            }

            set
            {
                _cumulativeText = value;
            }
        }

        public int? HundredMark
        {
            get
            {
                return _hundredMark;
            }

            set
            {
                _hundredMark = value;
            }
        }

        public int? ThresholdMark
        {
            get
            {
                return _thresholdMark;
            }

            set
            {
                _thresholdMark = value;
            }
        }

        public int? NoCapacityMark
        {
            get
            {
                return _noCapacityMark;
            }

            set
            {
                _noCapacityMark = value;
            }
        }

        public int? BoinMark
        {
            get
            {
                return _boinMark;
            }

            set
            {
                _boinMark = value;
            }
        }

        public int? ParentKey
        {
            get
            {
                return _parentKey;
            }

            set
            {
                _parentKey = value;
            }
        }

        /// <summary>
        /// Starts as null and is never created on read, so a leaf row has a null list, not an empty
        /// one.
        /// </summary>
        public List<DemandDetail> Children
        {
            get
            {
                return _children;
            }

            set
            {
                _children = value;
            }
        }
        public int? PoolID
        {
            get
            {
                return _poolID;
            }

            set
            {
                _poolID = value;
            }
        }

        public int? TimePeriodID
        {
            get
            {
                return _timePeriodID;
            }

            set
            {
                _timePeriodID = value;
            }
        }

        /// <summary>
        /// Nullable bool, so there are three states: true, false and not set.
        /// </summary>
        public bool? IsUpdated
        {
            get
            {
                return _isUpdated;
            }

            set
            {
                _isUpdated = value;
            }
        }

        #endregion
    }
}
