/*
 * Holds everything the resource editor needs in one payload: the time-period window and buffers,
 * maps of time periods, projects, pools, resources, plans and demands keyed by strings, the
 * ordered Int32 ID lists, and totals for demands not displayed. Nested VM classes model each
 * entry, and demands refer to plans, resources, parent demands and demand curves by integer IDs.
 * The constructor creates every top-level collection empty, so a new instance can be filled
 * without null checks; DataContractSerializer skips constructors, so deserialized instances rely
 * on the payload instead.
 */
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    /// <summary>
    /// A view model class that contains the information for the Resource Editor. 
    /// </summary>
    [Serializable]
    [DataContract]
    public class ResourceEditorViewModel
    {
        /// <summary>
        /// Creates all eleven collections; the inner dictionaries of NotDisplayedDemandTotals are
        /// not created here, and each must be added before values are put into it.
        /// </summary>
        public ResourceEditorViewModel()
        {
            //Initalizing collections.
            TimePeriods = new Dictionary<String, VMTimePeriod>();
            Projects = new Dictionary<String, VMProject>();
            Pools = new Dictionary<string, VMPool>();
            Resources = new Dictionary<string, VMResource>();
            OrderedProjectIds = new List<Int32>();
            OrderedResourceIds = new List<Int32>();
            OrderedDemandIdsByProject = new List<Int32>();
            OrderedDemandIdsByResource = new List<Int32>();
            Plans = new Dictionary<string, VMPlan>();
            Demands = new Dictionary<string, VMDemand>();
            NotDisplayedDemandTotals = new Dictionary<string, Dictionary<string, VMDemandTotal>>();
        }

        #region VM Children

        /// <summary>
        /// A pool entry; FilterList starts empty so filters can be added directly, though its
        /// setter can still replace it.
        /// </summary>
        public class VMPool
        {
            public VMPool()
            {
                FilterList = new Dictionary<string, string>();
            }

            public string Name { get; set; }

            public string Unit { get; set; }

            public bool CanAddDemands { get; set; }

            public IDictionary<string, string> FilterList { get; set; }
        }

        /// <summary>
        /// A resource entry; Capacities and NetCapacities start empty while ParentResourceIDs is
        /// left null, so code adding parents must create that list first. The capacity maps allow
        /// null values, which differ from a missing key.
        /// </summary>
        public class VMResource
        {
            public VMResource()
            {
                Capacities = new Dictionary<string, decimal?>();
                NetCapacities = new Dictionary<string, decimal?>();
            }

            //Resource values
            public String Name { get; set; }
            public Int32 UserID { get; set; }
            public Int32 PoolID { get; set; }
            public List<Int32> ParentResourceIDs { get; set; }
            public IDictionary<String, decimal?> Capacities { get; set; }
            public IDictionary<String, decimal?> NetCapacities { get; set; }
            public Int32 ActionFlag { get; set; }

            //Calculated Values...
            public Boolean IsCalculatedCapacity { get; set; }

            /// <summary>
            /// These four totals are plain settable values; nothing in this class computes them
            /// from Capacities or NetCapacities, so they stay 0 until a producer sets them.
            /// </summary>
            public Decimal CapacityInsideBufferTotal { get; set; }
            public Decimal CapacityOutsideBufferTotal { get; set; }
            public Decimal NetCapacityInsideBufferTotal { get; set; }
            public Decimal NetCapacityOutsideBufferTotal { get; set; }
        }

        /// <summary>
        /// A plan entry tying a pool, project and phase together; DemandCurves starts empty and
        /// holds the curves keyed by string.
        /// </summary>
        public class VMPlan
        {
            public VMPlan()
            {
                DemandCurves = new Dictionary<string, VMDemandCurve>();
            }

            //Demand Values
            public Int32 PoolID { get; set; }
            public Int32 ProjectID { get; set; }
            public Int32 PhaseID { get; set; }
            public bool NeedsReview { get; set; }
            public IDictionary<string, VMDemandCurve> DemandCurves { get; set; }
            public Int32 ActionFlag { get; set; }
        }

        /// <summary>
        /// A demand entry; Values and NetAllocations start empty, while ChildDemandIDs stays null
        /// until set. ID is nullable, and ParentID, DemandCurveID and EffectiveTimePeriodID are
        /// null when absent.
        /// </summary>
        public class VMDemand
        {
            public VMDemand()
            {
                Values = new Dictionary<string, VMDemandValue>();
                NetAllocations = new Dictionary<string, VMDemandValue>();
            }
            public int? ID { get; set; }

            public Int32 PlanID { get; set; }

            public Int32 ResourceID { get; set; }

            public Int32? ParentID { get; set; }

            public Int32? DemandCurveID { get; set; }

            public Decimal Multiplier { get; set; }

            public Int32? EffectiveTimePeriodID { get; set; }

            public String EffectiveTimePeriodCaption { get; set; }
            public IDictionary<String, VMDemandValue> Values { get; set; }

            public IDictionary<String, VMDemandValue> NetAllocations { get; set; }

            public Int32 ActionFlag { get; set; }

            public Int32 DemandType { get; set; }

            // Calculated Values...
            public Decimal DemandValueInsideBufferTotal { get; set; }
            public Decimal DemandValueOutsideBufferTotal { get; set; }
            public Decimal NetAllocationValueNonVisibleTotal { get; set; }
            public Decimal NetAllocationValueVisibleTotal { get; set; }
            /// <summary>
            /// CommentCount and the three bool? flags each have three states, unset, false and
            /// true, so a reader must decide how to treat null rather than assume false.
            /// </summary>
            public Int32? CommentCount { get; set; }
            public bool? CanEdit { get; set; }
            public bool? CanAllocate { get; set; }
            public bool? HasNetAllocation { get; set; }

            public IEnumerable<String> ChildDemandIDs { get; set; }
        }

        /// <summary>
        /// One cell value: Value may be null, and ValueIsOverwritten is a separate flag kept
        /// alongside it.
        /// </summary>
        public class VMDemandValue
        {
            public VMDemandValue()
            {
                
            }

            public Decimal? Value { get; set; }

            public bool ValueIsOverwritten { get; set; }
        }

        public class VMDemandCurve
        {
            public VMDemandCurve()
            {
                Values = new Dictionary<string, VMDemandCurveValue>();
            }
            public int? ID { get; set; }
            public String Name { get; set; }
            public bool IsActive { get; set; }
            public IDictionary<string, VMDemandCurveValue> Values { get; set; }
        }

        public class VMDemandCurveValue
        {
            public VMDemandCurveValue()
            {
                
            }
            public decimal? Demand { get; set; }

            public Int32? TimePeriods { get; set; }
        }

        /// <summary>
        /// Unlike the capacity maps, Values here holds non-nullable decimals, so a missing key, not
        /// null, marks an absent total.
        /// </summary>
        public class VMDemandTotal
        {
            public VMDemandTotal()
            {
                Values = new Dictionary<string, decimal>();
            }

            public IDictionary<string, decimal> Values { get; set; }
        }

        public class VMTimePeriod
        {
            public String Caption { get; set; }
        }

        /// <summary>
        /// A project entry; Phases maps a string key to a nullable date, so a phase may be listed
        /// without a date.
        /// </summary>
        public class VMProject
        {
            public VMProject()
            {
                Phases = new Dictionary<String, DateTime?>();
                FilterList = new Dictionary<string, string>();
            }

            public String Name { get; set; }
            public IDictionary<String, DateTime?> Phases { get; set; }
            public IDictionary<string, string> FilterList { get; set; }
            public Boolean? IsRestricted { get; set; }
        }

        #endregion

        /// <summary>
        ///  Indicates whether values of resource objects can be edited.
        /// </summary>
        [DataMember]
        public Boolean CanEditCapacities { get; set; }

        [DataMember]
        public Boolean CanEditDemands { get; set; }

        /// <summary>
        ///  Specifies the initial time period that will be displayed.
        /// </summary>
        [DataMember]
        public Int32 InitialTimePeriod { get; set; }

        [DataMember]
        public Int32 TodaysTimePeriod { get; set; }

        [DataMember]
        public Int32 FirstTimePeriod { get; set; }

        [DataMember]
        public Int32 LastTimePeriod { get; set; }
        
        [DataMember]
        public Int32 BackwardBuffer { get; set; }

        [DataMember]
        public Int32 ForwardBuffer { get; set; }

        [DataMember]
        public Decimal TotalDivisor { get; set; }

        [DataMember]
        public IDictionary<String, VMTimePeriod> TimePeriods { get; set; }

        [DataMember]
        public IDictionary<String, VMProject> Projects { get; set; }

        [DataMember]
        public IDictionary<String, VMPool> Pools { get; set; }

        [DataMember]
        public IDictionary<String, VMResource> Resources { get; set; }

        /// <summary>
        /// These lists hold Int32 values while the maps are keyed by strings; nothing in this class
        /// links the two, so order and key format are set by whoever fills them.
        /// </summary>
        [DataMember]
        public List<Int32> OrderedProjectIds { get; set; }

        [DataMember]
        public List<Int32> OrderedResourceIds { get; set; }

        [DataMember]
        public List<Int32> OrderedDemandIdsByProject { get; set; }

        [DataMember]
        public List<Int32> OrderedDemandIdsByResource { get; set; }

        [DataMember]
        public IDictionary<String, VMPlan> Plans { get; set; }

        [DataMember]
        public IDictionary<String, VMDemand> Demands { get; set; }

        /// <summary>
        /// Two-level map: the outer interface-typed dictionary holds concrete Dictionary values,
        /// each of which maps a string key to a VMDemandTotal.
        /// </summary>
        [DataMember]
        public IDictionary<String, Dictionary<String, VMDemandTotal>> NotDisplayedDemandTotals { get; set; }

    }
}
