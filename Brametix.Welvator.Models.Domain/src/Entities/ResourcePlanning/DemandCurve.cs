using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Portfolio;

namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    /// <summary>
    /// Class representing a demand curve
    /// </summary>
    [Serializable]
    public class DemandCurve
    {
        private Int32 _id;
        private Int32 _processModelID;
        private Int32 _poolID;
        /// <summary>
        /// The pool and process model names are carried with their IDs; nothing here keeps them in
        /// step.
        /// </summary>
        private String _poolName;
        private String _processModelName;
        private String _name;
        private String _unitOfMeasure;
        private Boolean _isActive;
        /// <summary>
        /// Each entry is one phase's share of the demand.
        /// </summary>
        private List<DemandCurveValue> _demandCurveValues;

        /// <summary>
        /// Intializes a new instance of the DemandCurve class.
        /// </summary>
        public DemandCurve()
        {
            // Created empty so values can be added straight away.
            _demandCurveValues = new List<DemandCurveValue>();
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
        /// Gets or sets the Process Model ID
        /// </summary>
        public Int32 ProcessModelID
        {
            get { return _processModelID; }
            set { _processModelID = value; }
        }

        /// <summary>
        /// Gets or sets the Process Model Name
        /// </summary>
        public String ProcessModelName
        {
            get { return _processModelName; }
            set { _processModelName = value; }
        }

        /// <summary>
        /// Gets or sets the Pool ID
        /// </summary>
        public Int32 PoolID
        {
            get { return _poolID; }
            set { _poolID = value; }
        }

        /// <summary>
        /// Gets or sets the Pool Name
        /// </summary>
        public String PoolName
        {
            get { return _poolName; }
            set { _poolName = value; }
        }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the unit of measure
        /// </summary>
        public String UnitOfMeasure
        {
            get { return _unitOfMeasure; }
            set { _unitOfMeasure = value; }
        }

        /// <summary>
        /// Gets or sets whether the curve is active
        /// </summary>
        public Boolean IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// Gets or sets a collection of demand curve values
        /// </summary>
        public List<DemandCurveValue> DemandCurveValues
        {
            get { return _demandCurveValues; }
            set { _demandCurveValues = value; }
        }
    }

    /// <summary>
    /// Class representing demand curve value, it is a
    /// percentage of a resource demand for a specified
    /// phase
    /// </summary>
    [Serializable]
    public class DemandCurveValue
    {
        /// <summary>
        /// Intializes a new instance of the DemandCurveValue class.
        /// </summary>
        public DemandCurveValue() {}

        /// <summary>
        /// Gets or sets the phase ID
        /// </summary>
        public Int32 PhaseID { get; set; }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        public decimal? Value { get; set; }

        /// <summary>
        /// Gets or sets the phase's total number of time periods
        /// </summary>
        public decimal? TimePeriods { get; set; }
    }

    /// <summary>
    /// Class representing a plan
    /// </summary>
    [Serializable]
    public class Plan
    {
        /// <summary>
        /// Identifies one plan for a pool, project and phase.
        /// </summary>
        private Int32 _id;        
        private Int32 _poolID;
        private Int32 _projectID;
        private Int32 _phaseID;
        private bool _needsReview;
        /// <summary>
        /// Created empty in the constructor.
        /// </summary>
        private List<DemandCurve> _demandCurves;        

        /// <summary>
        /// Intializes a new instance of the Plan class.
        /// </summary>
        public Plan()
        {
            _demandCurves = new List<DemandCurve>();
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
        /// Gets or sets the pool ID
        /// </summary>
        public Int32 PoolID
        {
            get { return _poolID; }
            set { _poolID = value; }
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
        /// Gets or sets the phase ID
        /// </summary>
        public Int32 PhaseID
        {
            get { return _phaseID; }
            set { _phaseID = value; }
        }

        /// <summary>
        /// Gets or sets need review flag
        /// </summary>
        public bool NeedsReview
        {
            get { return _needsReview; }
            set { _needsReview = value; }
        }

        /// <summary>
        /// Gets or sets a collection of demand curves
        /// </summary>
        public List<DemandCurve> DemandCurves
        {
            get { return _demandCurves; }
            set { _demandCurves = value; }
        }
    }
}
