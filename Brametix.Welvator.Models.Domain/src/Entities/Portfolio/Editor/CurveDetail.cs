/*
 * Holds one node of a tree of curve settings: nullable pool, resource and curve IDs with their
 * display names, a decimal multiplier and an effective time period ID. Nested nodes sit in
 * Children, so a pool-level entry can carry resource-level entries beneath it. Every property
 * reads or writes its backing field directly, with no validation, defaults or change notification.
 */
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class CurveDetail
    {
        #region Fields

        /// <summary>
        /// All fields are nullable or reference types and start as null, so an unset ID or name
        /// reads back as null rather than zero or empty.
        /// </summary>
        private int? _poolID;
        private string _poolName;
        private int? _resourceID;
        private string _resourceName;
        private int? _curveID;
        private string _curveName;
        private decimal? _multiplier;
        private int? _effectiveTimePeriodID;
        private List<CurveDetail> _children;

        #endregion

        #region Properties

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

        public string PoolName
        {
            get
            {
                return _poolName;
            }

            set
            {
                _poolName = value;
            }
        }

        public int? ResourceID
        {
            get
            {
                return _resourceID;
            }

            set
            {
                _resourceID = value;
            }
        }

        public string ResourceName
        {
            get
            {
                return _resourceName;
            }

            set
            {
                _resourceName = value;
            }
        }

        public int? CurveID
        {
            get
            {
                return _curveID;
            }

            set
            {
                _curveID = value;
            }
        }

        public string CurveName
        {
            get
            {
                return _curveName;
            }

            set
            {
                _curveName = value;
            }
        }

        /// <summary>
        /// Nullable decimal, so an unset multiplier stays null and is not treated as 1 or 0 here.
        /// </summary>
        public decimal? Multiplier
        {
            get
            {
                return _multiplier;
            }

            set
            {
                _multiplier = value;
            }
        }

        /// <summary>
        /// Only an ID is stored; the time period itself is not resolved or checked by this class.
        /// </summary>
        public int? EffectiveTimePeriodID
        {
            get
            {
                return _effectiveTimePeriodID;
            }

            set
            {
                _effectiveTimePeriodID = value;
            }
        }

        /// <summary>
        /// Starts as null and is never created on read, so code walking the tree must test for null
        /// before enumerating a leaf's children.
        /// </summary>
        public List<CurveDetail> Children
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

        #endregion
    }
}
