/*
 * Holds one demand record: demand total, net capacity, utilization and cumulative figures, keyed
 * by nullable project, pool, time period and resource IDs so any of them can be left unset. Every
 * property is a plain accessor over a private field and a data member. Several nullable fields
 * start non-null through their initializers, so a freshly built instance reads true for
 * CompleteDemands and IsActive, false for IsUpdated and DemandTotalIsOverwritten, and zero for
 * Cumulative and DemandCumulative.
 */
using System;
using System.Web.Script.Serialization;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;

namespace Brametix.Welvator.Models.Domain.Entities.Scenarios
{
    [Serializable, DataContract]
    public class ResourceDemand : EntityBase 
    {
        private decimal _demandTotal;
        private decimal _netCapacity;
        /// <summary>
        /// Utilization is an int, so it holds whole numbers only, unlike the decimal demand and
        /// capacity figures beside it.
        /// </summary>
        private int _utilization;
        private TimePeriod _effectiveTimePeriod;

        /// <summary>
        /// The four key IDs default to null, which keeps an unset key distinct from a real ID of 0.
        /// </summary>
        private int? _projectID = null;
        private int? _poolID = null;
        private int? _timePeriodID = null;
        private int? _resourceID = null;

        public ResourceDemand()
        {
            
        }

        [DataMember]
        public int? ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        [DataMember]
        public int? PoolID
        {
            get { return _poolID; }
            set { _poolID = value; }
        }

        [DataMember]
        public int? TimePeriodID
        {
            get { return _timePeriodID; }
            set { _timePeriodID = value; }
        }

        [DataMember]
        public int? ResourceID
        {
            get { return _resourceID; }
            set { _resourceID = value; }
        }

        [DataMember]
        public decimal DemandTotal
        {
            get { return _demandTotal; }
            set { _demandTotal = value; }
        }

        [DataMember]
        public decimal NetCapacity
        {
            get { return _netCapacity; }
            set { _netCapacity = value; }
        }

        [DataMember]
        public int Utilization
        {
            get { return _utilization; }
            set { _utilization = value; }
        }
       

        [DataMember]
        public bool? CompleteDemands
        {
            get { return _completeDemands; }
            set { _completeDemands = value; }
        }
        /// <summary>
        /// These initializers run only when the object is built with new; DataContractSerializer
        /// creates instances without running constructors or field initializers, so members absent
        /// from a payload stay null instead of taking these defaults.
        /// </summary>
        private bool? _completeDemands = true;

        [DataMember]
        public int? Cumulative
        {
            get { return _cumulative; }
            set { _cumulative = value; }
        }
        private int? _cumulative = 0;

        [DataMember]
        public decimal? DemandCumulative
        {
            get { return _demandCumulative; }
            set { _demandCumulative = value; }
        }
        private decimal? _demandCumulative = 0.0m;

        [DataMember]
        public bool? IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        private bool? _isActive = true;

        [DataMember]
        public int? DemandCurveID
        {
            get { return _demandCurveID; }
            set { _demandCurveID = value; }
        }
        private int? _demandCurveID = null;

        [DataMember]
        public decimal? DemandMultiplier
        {
            get { return _demandMultiplier; }
            set { _demandMultiplier = value; }
        }
        /// <summary>
        /// DemandMultiplier and DemandCurveID both start null, so a new record has neither a curve
        /// nor a multiplier until one is assigned.
        /// </summary>
        private decimal? _demandMultiplier = null;

        [DataMember]
        public bool? IsUpdated
        {
            get { return _isUpdated; }
            set { _isUpdated = value; }
        }
        private bool? _isUpdated = false;

        [DataMember]
        public TimePeriod EffectiveTimePeriod
        {
            get { return _effectiveTimePeriod; }
            set { _effectiveTimePeriod = value; }
        }

        [DataMember]
        public bool? DemandTotalIsOverwritten
        {
            get { return _demandTotalIsOverwritten; }
            set { _demandTotalIsOverwritten = value; }
        }
        private bool? _demandTotalIsOverwritten = false;

        
    }

}
