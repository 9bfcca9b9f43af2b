/*
 * Carries the data for applying resource demand: the demands, plans and resources involved, plus
 * three time-period numbers. Nested classes refer to each other by integer ids, not object
 * references. A demand names its plan, its resource, an optional parent and an optional demand
 * curve; a plan names its pool, project and phase; a resource names its user and pool. Per-period
 * figures sit in small value classes keyed by TimePeriodID, whose amounts are nullable decimals.
 * Only the outer properties carry DataMember attributes; the nested classes have no contract
 * attributes of their own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    [Serializable]
    [DataContract]
    public class ApplyDemandViewModel
    {
        /// <summary>
        /// The three time-period numbers default to 0 and are stored exactly as set; nothing here
        /// checks their order against each other.
        /// </summary>
        private int _initialTimePeriod;
        private int _firstTimePeriod;
        private int _lastTimePeriod;
        private List<VMDemand> _demands;
        private List<VMPlan> _plans;
        private List<VMResource> _resources;
        /// <summary>
        /// Starts the three collections empty so a caller can add items at once; the setters below
        /// replace a list wholesale rather than merging.
        /// </summary>
        public ApplyDemandViewModel()
        {
            _demands = new List<VMDemand>();
            _plans = new List<VMPlan>();
            _resources = new List<VMResource>();
        }

        [DataMember]
        public List<VMDemand> Demands
        {
            get { return _demands; }
            set { _demands = value; }
        }

        [DataMember]
        public List<VMPlan> Plans
        {
            get { return _plans; }
            set { _plans = value; }
        }

        [DataMember]
        public List<VMResource> Resources
        {
            get { return _resources; }
            set { _resources = value; }
        }

        [DataMember]
        public int InitialTimePeriod
        {
            get { return _initialTimePeriod; }
            set { _initialTimePeriod = value; }
        }

        [DataMember]
        public int FirstTimePeriod
        {
            get { return _firstTimePeriod; }
            set { _firstTimePeriod = value; }
        }

        [DataMember]
        public int LastTimePeriod
        {
            get { return _lastTimePeriod; }
            set { _lastTimePeriod = value; }
        }

        /// <summary>
        /// One plan for a project phase within a pool; its DemandCurves list starts empty and
        /// NeedsReview starts false.
        /// </summary>
        public class VMPlan
        {
            private int _id;
            private int _poolID;
            private int _projectID;
            private int _phaseID;
            private bool _needsReview;
            private List<VMDemandCurve> _demandCurves;
            /// <summary>
            /// ActionFlag is a bare int that this class neither names nor validates; it starts at
            /// 0, as do the same fields on VMDemand and VMResource.
            /// </summary>
            private int _actionFlag;
            public VMPlan()
            {
                _demandCurves = new List<VMDemandCurve>();
            }

            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            public int PoolID
            {
                get { return _poolID; }
                set { _poolID = value; }
            }

            public int ProjectID
            {
                get { return _projectID; }
                set { _projectID = value; }
            }
            public int PhaseID
            {
                get { return _phaseID; }
                set { _phaseID = value; }
            }
            public bool NeedsReview
            {
                get { return _needsReview; }
                set { _needsReview = value; }
            }
            public List<VMDemandCurve> DemandCurves
            {
                get { return _demandCurves; }
                set { _demandCurves = value; }
            }
            public int ActionFlag
            {
                get { return _actionFlag; }
                set { _actionFlag = value; }
            }
        }
        /// <summary>
        /// One resource's demand under a plan, with its per-period amounts held in Values, which
        /// the constructor starts empty.
        /// </summary>
        public class VMDemand
        {
            private int _id;
            /// <summary>
            /// ParentID and DemandCurveID are nullable, so a demand may have no parent or curve,
            /// while PlanID and ResourceID are plain ints that read 0 until set.
            /// </summary>
            private int? _parentID;
            private int _planID;
            private int _resourceID;
            private int? _demandCurveID;
            /// <summary>
            /// Defaults to 0m; as a decimal it keeps base-ten fractions such as 0.25 exact.
            /// </summary>
            private Decimal _multiplier;
            /// <summary>
            /// Nullable, so the effective period stays unset unless a caller assigns one.
            /// </summary>
            private int? _effectiveTimePeriodID;
            private List<VMDemandValue> _values;
            private int _actionFlag;
            /// <summary>
            /// DemandType is another bare int with no named values in this class, and Comments is
            /// free text that reads null until set.
            /// </summary>
            private int _demandType;
            private string _comments;

            public VMDemand()
            {
                _values = new List<VMDemandValue>();
            }
            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            public int? ParentID
            {
                get { return _parentID; }
                set { _parentID = value; }
            }
            public int PlanID
            {
                get { return _planID; }
                set { _planID = value; }
            }
            public int ResourceID
            {
                get { return _resourceID; }
                set { _resourceID = value; }
            }
            public int? DemandCurveID
            {
                get { return _demandCurveID; }
                set { _demandCurveID = value; }
            }
            public int? EffectiveTimePeriodID
            {
                get { return _effectiveTimePeriodID; }
                set { _effectiveTimePeriodID = value; }
            }

            public Decimal Multiplier
            {
                get { return _multiplier; }
                set { _multiplier = value; }
            }

            public List<VMDemandValue> Values
            {
                get { return _values; }
                set { _values = value; }
            }
            public int ActionFlag
            {
                get { return _actionFlag; }
                set { _actionFlag = value; }
            }
            public int DemandType
            {
                get { return _demandType; }
                set { _demandType = value; }
            }
            public string Comments
            {
                get { return _comments; }
                set { _comments = value; }
            }
        }
        /// <summary>
        /// A resource tied to a user and a pool, with its capacity per time period in Capacities,
        /// which the constructor starts empty.
        /// </summary>
        public class VMResource
        {
            private int _id;
            private string _name;
            private int _userID;
            private int _poolID;
            private List<VMCapacityValue> _capacities;
            private int _actionFlag;

            public VMResource()
            {
                _capacities = new List<VMCapacityValue>();
            }
            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            public int UserID
            {
                get { return _userID; }
                set { _userID = value; }
            }
            public int PoolID
            {
                get { return _poolID; }
                set { _poolID = value; }
            }            
            public List<VMCapacityValue> Capacities
            {
                get { return _capacities; }
                set { _capacities = value; }
            }
            public int ActionFlag
            {
                get { return _actionFlag; }
                set { _actionFlag = value; }
            }
        }

        /// <summary>
        /// A named demand curve whose Values give an amount per time period; IsActive reads false
        /// until set.
        /// </summary>
        public class VMDemandCurve
        {
            private int _id;
            private string _name;
            private bool _isActive;
            private List<VMDemandCurveValue> _values;

            public VMDemandCurve()
            {
                _values = new List<VMDemandCurveValue>();
            }

            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public bool IsActive
            {
                get { return _isActive; }
                set { _isActive = value; }
            }

            public List<VMDemandCurveValue> Values
            {
                get { return _values; }
                set { _values = value; }
            }
        }

        /// <summary>
        /// One point on a demand curve: TimePeriodID 3 with Demand 2.5 gives that period 2.5, and a
        /// null Demand stays distinct from 0.
        /// </summary>
        public class VMDemandCurveValue
        {
            private decimal? _demand;
            private int _timePeriodID;

            public decimal? Demand
            {
                get { return _demand; }
                set { _demand = value; }
            }
            public int TimePeriodID
            {
                get { return _timePeriodID; }
                set { _timePeriodID = value; }
            }
        }
        /// <summary>
        /// One capacity figure per time period for a resource; its nullable Value keeps null apart
        /// from an explicit 0.
        /// </summary>
        public class VMCapacityValue
        {
            private decimal? _capacityValue;
            private int _timePeriodID;

            public decimal? Value
            {
                get { return _capacityValue; }
                set { _capacityValue = value; }
            }
            public int TimePeriodID
            {
                get { return _timePeriodID; }
                set { _timePeriodID = value; }
            }
        }
        /// <summary>
        /// Same shape as VMCapacityValue, but for a demand's own per-period amounts; a null Value
        /// and a Value of 0 remain distinguishable.
        /// </summary>
        public class VMDemandValue
        {
            private int _timePeriodID;
            private decimal? _demandValue;

            public int TimePeriodID
            {
                get { return _timePeriodID; }
                set { _timePeriodID = value; }
            }

            public decimal? Value
            {
                get { return _demandValue; }
                set { _demandValue = value; }
            }
        }
    }
}
