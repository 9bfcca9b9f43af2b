using System;
using Brametix.Welvator.Models.Domain.Entities.Base;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    /// <summary>
    /// Represents a metric defined in Welvator.
    /// </summary>
    [Serializable]
    public class Metric
    {
        #region Properties

        /// <summary>
        /// Of IsInitializer through IsPhase, EnsureDefaults fills only IsRelativeDateType and
        /// IsMatrix; the rest stay null when unset.
        /// </summary>
        public bool? IsInitializer { get; set; }
        
        public Category Category { get; set; }

        public string InitMetricName { get; set; }

        public bool? IsSecurityMetric { get; set; }

        public bool? IsSnapshot { get; set; }

        public MetricRelativeDateType? RelativeDateType { get; set; }

        public bool? IsRelativeDateType { get; set; }

        public AnchorDate AnchorDate { get; set; }

        public bool? IsMatrix { get; set; }

        public bool? IsPhase { get; set; }

        /// <summary>
        /// Gets or sets the metric ID.
        /// </summary>
        /// <value>
        /// The metric ID.
        /// </value>
        public int? ID { get; set; }

        /// <summary>
        /// Gets or sets the init metric ID.
        /// </summary>
        /// <value>
        /// The init metric ID.
        /// </value>
        public int? InitMetricID { get; set; }
                        
        /// <summary>
        /// Gets or sets name of data type
        /// </summary>
        /// <value>
        /// The data type name.
        /// </value>
        public string DataTypeName { get; set; }
        
        /// <summary>
        /// Gets or sets metric name.
        /// </summary>
        /// <value>
        /// The metric name
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets metric system name.
        /// </summary>
        /// <value>
        /// The metric system name
        /// </value>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </value>
        public bool? IsActive { get; set; }

        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <value>
        /// The type of the data.
        /// </value>
        public int? DataTypeID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is currency.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is currency; otherwise, <c>false</c>.
        /// </value>
        public bool? IsCurrency { get; set; }

        /// <summary>
        /// Gets or sets the presision.
        /// </summary>
        /// <value>
        /// The presision.
        /// </value>
        public int? Precision { get; set; }

        /// <summary>
        /// Gets or sets the enum data.
        /// </summary>
        /// <value>
        /// The enum data.
        /// </value>
        public string EnumData { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int? Order { get; set; }

        /// <summary>
        /// Gets or sets the include in optimizer.
        /// </summary>
        /// <value>
        /// The include optimizer.
        /// </value>
        public int? IncludeOptimizer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filter metric.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is filter metric; otherwise, <c>false</c>.
        /// </value>
        public bool? IsFilterMetric { get; set; } 

        /// <summary>
        /// Gets or sets a value indicating whether this instance is reporting metric.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is reporting metric; otherwise, <c>false</c>.
        /// </value>
        public bool? IsReporting { get; set; }

        /// <summary>
        /// Gets or sets the numeric mask.
        /// </summary>
        /// <value>
        /// The numeric mask.
        /// </value>
        public string NumericMask { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is planning.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is planning; otherwise, <c>false</c>.
        /// </value>
        public bool? IsPlanning { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is available to resource editor.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is available to resource editor; otherwise, <c>false</c>.
        /// </value>
        public bool? AvailableToResourceEditor { get; set; }

        /// <summary>
        /// Gets or sets the query ID.
        /// </summary>
        /// <value>
        /// The query ID.
        /// </value>
        public int? QueryID { get; set; }

        /// <summary>
        /// Gets or sets the list values.
        /// </summary>
        /// <value>
        /// The list values.
        /// </value>
        public List<MetricListValue> ListValues { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is calculated metric.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is calculated metric; otherwise, <c>false</c>.
        /// </value>
        public bool? IsCalculatedMetric { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is inherited.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is inherited; otherwise, <c>false</c>.
        /// </value>
        public bool? IsInherited { get; set; }

        /// <summary>
        /// Gets or sets the formula.
        /// </summary>
        /// <value>
        /// The formula.
        /// </value>
        public MetricFormula Formula { get; set; }

        /// <summary>
        /// Not filled by EnsureDefaults, so null stays distinct from false here.
        /// </summary>
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the ProcessModelMetric associations.
        /// </summary>
        /// <value>
        /// The Model associations.
        /// </value>
        public List<ProcessModelMetric> ModelAssociations { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether history of this metric should be retained 
        /// </summary>
        /// <value>
        /// <c>true</c> if history of this metric should be retained; otherwise, <c>false</c>.
        /// </value>
        public bool? TrackHistory { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Must be declared explicitly because another constructor exists. Serialization that
        /// builds instances through a parameterless constructor, such as XmlSerializer for the
        /// derived ApoMetric type, depends on it.
        /// </summary>
        public Metric()
        {
        }

        public Metric(PlanningCell planningCellMetric)
        {
            // A null cell yields an empty metric rather than throwing, and every member stays
            // null.
            if (planningCellMetric == null)
            {
                return;
            }

            // Metadata cells take the ID of their node type, and other cells take their ObjectID.
            // A metadata cell with no node type leaves ID null, which EnsureID then rejects.
            if (planningCellMetric.IsMetadata)
            {
                if (planningCellMetric.PlanningNodeType != null)
                {
                    this.ID = planningCellMetric.PlanningNodeType.ID;
                }
            }
            else
            {
                this.ID = planningCellMetric.ObjectID;
            }
            
            // Copied for every non-null cell, including a metadata cell that has no node type.
            this.DataTypeID = planningCellMetric.DataTypeID;
        }

        /// <summary>
        /// Guard for code that needs a stored metric. Only presence is checked, so an ID of 0 or a
        /// negative ID passes.
        /// </summary>
        public void EnsureID()
        {
            if (!this.ID.HasValue)
            {
                throw new BrametixException("Metric ID is not set.");
            }
        }

        /// <summary>
        /// Fills only members that are null. Values already set, including false and 0, are kept,
        /// so a second call changes nothing.
        /// </summary>
        public void EnsureDefaults()
        {
            this.IsFilterMetric = this.IsFilterMetric ?? false;
            this.IsReporting = this.IsReporting ?? false;
            this.AvailableToResourceEditor = this.AvailableToResourceEditor ?? false;
            // Sets the base IncludeOptimizer. The editor Metric's hiding property is a separate
            // value and is left as it is.
            this.IncludeOptimizer = this.IncludeOptimizer ?? 0;
            this.IsPlanning = this.IsPlanning ?? false;
            this.IsCurrency = this.IsCurrency ?? false;
            this.IsRelativeDateType = this.IsRelativeDateType ?? false;
            this.IsMatrix = this.IsMatrix ?? false;
            this.IsActive = this.IsActive ?? false;
            this.Order = this.Order ?? 0;
            // Precision defaults to 0 only when DataTypeID is 2. For any other or missing data
            // type it stays null.
            this.Precision = this.Precision ?? 
                ((this.DataTypeID.HasValue && this.DataTypeID.Value == (int)DataType.Number) ? 0 : (int?)null);
            this.IsCalculatedMetric = this.IsCalculatedMetric ?? false;
            // A null Formula becomes a new empty MetricFormula, so later code can read it without
            // a null check. An existing formula is kept, not replaced.
            this.Formula = this.Formula == null ? new MetricFormula() : this.Formula;
            this.IsInherited = this.IsInherited ?? false;
            this.TrackHistory = this.TrackHistory ?? false;
        }

        #endregion
    }
}
