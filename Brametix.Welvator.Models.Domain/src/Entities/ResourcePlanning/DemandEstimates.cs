using System;
using System.Collections.Generic;


namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    /// <summary>
    /// Class representing a resource demand
    /// </summary>
    [Serializable]
    public class Demand
    {
        /// <summary>
        /// Int32 and int are the same type; the mixed spelling changes nothing.
        /// </summary>
        private Int32 _id;
        private Int32? _parentID;
        private Int32 _projectID;
        private Int32 _planID;
        private Int32 _resourceID;
        /// <summary>
        /// Null means no demand curve is attached.
        /// </summary>
        private Int32? _demandCurveID;
        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        private decimal _multiplier;
        private TimePeriod _effectiveTimePeriod;
        /// <summary>
        /// Keyed by time period through DemandValue.TimePeriodID.
        /// </summary>
        private List<DemandValue> _demandValues;
        /// <summary>
        /// Unlike DemandValues, NetAllocations and ChildDemands stay null until assigned, so
        /// callers must check for null before iterating them.
        /// </summary>
        private List<DemandValue> _netAllocations;
        private Int32 _demandType;
        private DateTime? _dateCreated;
        private String _customDemandID;
        private string _comments;
        private Int32? _commentCount;
        private List<Demand> _childDemands;

        /// <summary>
        /// Intializes a new instance of the Demand class.
        /// </summary>
        public Demand()
        {
            // Only DemandValues is created up front.
            _demandValues = new List<DemandValue>();
        }

        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the parent ID
        /// </summary>
        public Int32? ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }

        /// <summary>
        /// Gets or sets the project ID
        /// </summary>
        public Int32 ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        /// <summary>
        /// Gets or sets the plan ID
        /// </summary>
        public Int32 PlanID
        {
            get { return _planID; }
            set { _planID = value; }
        }

        /// <summary>
        /// Gets or sets the resource ID
        /// </summary>
        public Int32 ResourceID
        {
            get { return _resourceID; }
            set { _resourceID = value; }
        }

        /// <summary>
        /// Gets or sets the demand curve ID
        /// </summary>
        public Int32? DemandCurveID
        {
            get { return _demandCurveID; }
            set { _demandCurveID = value; }
        }

        /// <summary>
        /// Gets or sets the multiplier
        /// </summary>
        public decimal Multiplier
        {
            get { return _multiplier; }
            set { _multiplier = value; }
        }

        /// <summary>
        /// Gets or sets the effective time period
        /// </summary>
        public TimePeriod EffectiveTimePeriod
        {
            get { return _effectiveTimePeriod; }
            set { _effectiveTimePeriod = value; }
        }

        /// <summary>
        /// Gets or sets a collection of time period indexed demand values
        /// </summary>
        public List<DemandValue> DemandValues
        {
            get { return _demandValues; }
            set { _demandValues = value; }
        }

        /// <summary>
        /// Gets or sets a collection of time period indexed net allocation values
        /// </summary>
        public List<DemandValue> NetAllocations
        {
            get { return _netAllocations; }
            set { _netAllocations = value; }
        }

        /// <summary>
        /// Gets or sets the Demand Type
        /// </summary>
        public Int32 DemandType
        {
            get { return _demandType; }
            set { _demandType = value; }
        }

        /// <summary>
        /// Gets or sets the date the demand was created
        /// </summary>
        public DateTime? DateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }

        /// <summary>
        /// Gets or sets the custom demand ID
        /// </summary>
        public string CustomDemandID
        {
            get { return _customDemandID; }
            set { _customDemandID = value; }
        }

        /// <summary>
        /// Gets or sets the comments
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Gets or sets the comment count
        /// </summary>
        public Int32? CommentCount
        {
            get { return _commentCount; }
            set { _commentCount = value; }
        }

        /// <summary>
        /// Gets or sets a collection of child demands
        /// </summary>
        public List<Demand> ChildDemands
        {
            get { return _childDemands; }
            set { _childDemands = value; }
        }
    }

    /// <summary>
    /// Class representing a resource demand
    /// at a specified time period
    /// </summary>
    [Serializable]
    public class DemandValue
    {
        private Int32 _demandID;
        private Int32 _timePeriodID;
        /// <summary>
        /// Nullable, so a time period with no entered value stays distinct from 0.
        /// </summary>
        private decimal? _demandValue;
        /// <summary>
        /// Marks a value that was changed by hand.
        /// </summary>
        private bool _valueIsOverwritten;

        /// <summary>
        /// Intializes a new instance of the DemandValue class.
        /// </summary>
        public DemandValue() { }

        /// <summary>
        /// Gets or sets the demand ID
        /// </summary>
        public Int32 DemandID
        {
            get { return _demandID; }
            set { _demandID = value; }
        }

        /// <summary>
        /// Gets or sets the time period ID
        /// </summary>
        public Int32 TimePeriodID
        {
            get { return _timePeriodID; }
            set { _timePeriodID = value; }
        }

        /// <summary>
        /// Gets or sets the demand value
        /// </summary>
        public decimal? Value
        {
            get { return _demandValue; }
            set { _demandValue = value; }
        }

        /// <summary>
        /// Gets or sets the value is overwritten (manually changed)
        /// </summary>
        public bool ValueIsOverwritten
        {
            get { return _valueIsOverwritten; }
            set { _valueIsOverwritten = value; }
        }
    }
}
