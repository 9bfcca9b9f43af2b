namespace Brametix.Welvator.Models.Domain.ViewModels.Metrics
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.Legacy;
	using Brametix.Welvator.Models.Domain.Entities.Metrics;
	using Brametix.Welvator.Models.Domain.Entities.Queries;
	using Brametix.Welvator.Models.Domain.Enums;
	using MetricType = Brametix.Welvator.Models.Domain.Enums.Metrics.MetricType;

	/// <summary>
	/// Entity to store Metric and related information in a single class
	/// </summary>
	[Serializable]
	[DataContract]
	public class MetricDetailsViewModel : EntityBase
	{
		private Metric _metric;

		private IEnumerable<DomainDataItem> _dataTypes;

		private IEnumerable<DomainDataItem> _relativeDateTypes;

		private IEnumerable<DomainDataItem> _anchorDates;

		private IEnumerable<DomainDataItem> _optimizerAvailabilityTypes;

		private IEnumerable<Metric> _initMetrics;

		private IEnumerable<string> _groupNames;

		private IEnumerable<Query> _queries;

		/// <summary>
		/// Null means no metric type has been chosen; IsMatrix and IsPlanning then both return
		/// false.
		/// </summary>
		private int? _type = null;

		/// <summary>
		/// The Show flags default to true, so a section stays visible unless a caller hides it
		/// explicitly. A deserialized instance skips these initializers and takes each flag from
		/// the payload instead.
		/// </summary>
		private bool _showMatrix = true;

		private bool _showPlanning = true;

		private bool _showNumberFormat = true;

		private bool _showCurrency = true;

		private bool _showFiltering = true;

		private bool _showReporting = true;

		private bool _showBalancer = true;

		private bool _showResourceEditor = true;

		private bool _showOrder = true;

		private bool _showActive = true;

		private bool _showPrecision = true;

		private bool _showRelativeDate = true;

		private bool _showListItems = true;

		private bool _showRelativeDateDetails = true;

		private bool _showInitFrom = true;

		private bool _showQuery = true;

		private bool _showQueryEdit = true;

		private bool _showQueryPreview = true;

		/// <summary>
		/// The Disable flags default to false, which is the opposite sense from the Show flags; a
		/// field is shown but disabled only when its Show flag and Disable flag are both true.
		/// </summary>
		private bool _disableFiltering;

		private bool _disableReporting;

		private bool _disableInitFrom;

		private bool _disableListItems;

		private string _filteringHint;

		private bool _showCalculatedMetric = true;

		private bool _showInheritedMetric = true;
		
		private bool _showTrackHistory = true;

		/// <summary>
		/// Metric details constructor 
		/// </summary>
		public MetricDetailsViewModel()
		{
		}

		/// <summary>
		/// The selected Metric
		/// </summary>
		[DataMember]
		public Metric Metric
		{
			get { return _metric; }
			set { _metric = value; }
		}

		/// <summary>
		/// All data item types
		/// </summary>
		[DataMember]
		public IEnumerable<DomainDataItem> DataTypes
		{
			get { return _dataTypes; }
			set { _dataTypes = value; }
		}

		/// <summary>
		/// All relative date types
		/// </summary>
		[DataMember]
		public IEnumerable<DomainDataItem> RelativeDateTypes
		{
			get { return _relativeDateTypes; }
			set { _relativeDateTypes = value; }
		}

		/// <summary>
		/// Metric anchor date types
		/// </summary>
		[DataMember]
		public IEnumerable<DomainDataItem> AnchorDates
		{
			get { return _anchorDates; }
			set { _anchorDates = value; }
		}

		/// <summary>
		/// All optimizer availability types
		/// </summary>
		[DataMember]
		public IEnumerable<DomainDataItem> OptimizerAvailabilityTypes
		{
			get { return _optimizerAvailabilityTypes; }
			set { _optimizerAvailabilityTypes = value; }
		}

		/// <summary>
		/// All metrics
		/// </summary>
		[DataMember]
		public IEnumerable<Metric> InitMetrics
		{
			get { return _initMetrics; }
			set { _initMetrics = value; }
		}

		/// <summary>
		/// List of all groups for all data item types
		/// </summary>
		[DataMember]
		public IEnumerable<string> GroupNames
		{
			get { return _groupNames; }
			set { _groupNames = value; }
		}

		/// <summary>
		/// All queries
		/// </summary>
		[DataMember]
		public IEnumerable<Query> Queries
		{
			get { return _queries; }
			set { _queries = value; }
		}

		/// <summary>
		/// Whether the metric is new
		/// </summary>
		public bool IsNew
		{
			// Not a DataMember, so the value is derived on each side from Metric rather than sent.
			get
			{
				// The same rule as the query view model applies: a metric counts as new when it is
				// absent, has no id, or has an id of zero or less.
				if (Metric != null && Metric.ID.HasValue)
				{
					return Metric.ID.Value <= 0;
				}

				return true;
			}
		}
		
		/// <summary>
		/// Gets or sets Metric Type
		/// </summary>
		[DataMember]
		public int? Type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		/// <summary>
		/// Is Matrix Type
		/// </summary>
		public bool IsMatrix
		{
			// IsMatrix and IsPlanning are derived from Type and not serialized; at most one of the
			// two can be true.
			get
			{
				if(Type.HasValue)
				{
					// Type is compared against the integer value of the MetricType enum, so
					// renumbering that enum changes the result for stored values.
					return Type.Value == (int)MetricType.Matrix;
				}

				return false;
			}
		}
		
		/// <summary>
		/// Is Planning Type
		/// </summary>
		public bool IsPlanning
		{
			get
			{
				if (Type.HasValue)
				{
					return Type.Value == (int)MetricType.Planning;
				}

				return false;
			}
		}

		/// <summary>
		/// Show Matrix
		/// </summary>
		[DataMember]
		public bool ShowMatrix
		{
			get { return _showMatrix; }
			set { _showMatrix = value; }
		}

		/// <summary>
		/// Show Planning
		/// </summary>
		[DataMember]
		public bool ShowPlanning
		{
			get { return _showPlanning; }
			set { _showPlanning = value; }
		}

		/// <summary>
		/// Show Number Format
		/// </summary>
		[DataMember]
		public bool ShowNumberFormat
		{
			get { return _showNumberFormat; }
			set { _showNumberFormat = value; }
		}

		/// <summary>
		/// Show Currency
		/// </summary>
		[DataMember]
		public bool ShowCurrency
		{
			get { return _showCurrency; }
			set { _showCurrency = value; }
		}

		/// <summary>
		/// Show Filtering
		/// </summary>
		[DataMember]
		public bool ShowFiltering
		{
			get { return _showFiltering; }
			set { _showFiltering = value; }
		}

		/// <summary>
		/// Show Reporting
		/// </summary>
		[DataMember]
		public bool ShowReporting
		{
			get { return _showReporting; }
			set { _showReporting = value; }
		}

		/// <summary>
		/// Show Balancer
		/// </summary>
		[DataMember]
		public bool ShowBalancer
		{
			get { return _showBalancer; }
			set { _showBalancer = value; }
		}

		/// <summary>
		/// Show Resource Editor
		/// </summary>
		[DataMember]
		public bool ShowResourceEditor
		{
			get { return _showResourceEditor; }
			set { _showResourceEditor = value; }
		}

		/// <summary>
		/// Show Order
		/// </summary>
		[DataMember]
		public bool ShowOrder
		{
			get { return _showOrder; }
			set { _showOrder = value; }
		}

		/// <summary>
		/// Show Active
		/// </summary>
		[DataMember]
		public bool ShowActive
		{
			get { return _showActive; }
			set { _showActive = value; }
		}

		/// <summary>
		/// Show Precision
		/// </summary>
		[DataMember]
		public bool ShowPrecision
		{
			get { return _showPrecision; }
			set { _showPrecision = value; }
		}

		/// <summary>
		/// Show Relative Date
		/// </summary>
		[DataMember]
		public bool ShowRelativeDate
		{
			get { return _showRelativeDate; }
			set { _showRelativeDate = value; }
		}

		/// <summary>
		/// Show List Items
		/// </summary>
		[DataMember]
		public bool ShowListItems
		{
			get { return _showListItems; }
			set { _showListItems = value; }
		}

		/// <summary>
		/// Show Relative Date Details
		/// </summary>
		[DataMember]
		public bool ShowRelativeDateDetails
		{
			get { return _showRelativeDateDetails; }
			set { _showRelativeDateDetails = value; }
		}

		/// <summary>
		/// Show Init From
		/// </summary>
		[DataMember]
		public bool ShowInitFrom
		{
			get { return _showInitFrom; }
			set { _showInitFrom = value; }
		}

		/// <summary>
		/// Show Query
		/// </summary>
		[DataMember]
		public bool ShowQuery
		{
			get { return _showQuery; }
			set { _showQuery = value; }
		}

		/// <summary>
		/// Show Query Edit
		/// </summary>
		[DataMember]
		public bool ShowQueryEdit
		{
			get { return _showQueryEdit; }
			set { _showQueryEdit = value; }
		}

		/// <summary>
		/// Show Query Preview
		/// </summary>
		[DataMember]
		public bool ShowQueryPreview
		{
			get { return _showQueryPreview; }
			set { _showQueryPreview = value; }
		}

		/// <summary>
		/// Disable Filtering
		/// </summary>
		[DataMember]
		public bool DisableFiltering
		{
			get { return _disableFiltering; }
			set { _disableFiltering = value; }
		}

		/// <summary>
		/// Disable Reporting
		/// </summary>
		[DataMember]
		public bool DisableReporting
		{
			get { return _disableReporting; }
			set { _disableReporting = value; }
		}

		/// <summary>
		/// Disable Init From
		/// </summary>
		[DataMember]
		public bool DisableInitFrom
		{
			get { return _disableInitFrom; }
			set { _disableInitFrom = value; }
		}

		/// <summary>
		/// Disable List Items
		/// </summary>
		[DataMember]
		public bool DisableListItems
		{
			get { return _disableListItems; }
			set { _disableListItems = value; }
		}

		/// <summary>
		/// Filtering and reporting hint
		/// </summary>
		[DataMember]
		public string FilteringHint
		{
			// A single hint string is shared by filtering and reporting; it is not split per
			// option.
			get { return _filteringHint; }
			set { _filteringHint = value; }
		}

		/// <summary>
		/// Show Calculated Metric
		/// </summary>
		[DataMember]
		public bool ShowCalculatedMetric
		{
			get { return _showCalculatedMetric; }
			set { _showCalculatedMetric = value; }
		}
		
		/// <summary>
		/// Show Inherited Metric
		/// </summary>
		[DataMember]
		public bool ShowInheritedMetric
		{
			get { return _showInheritedMetric; }
			set { _showInheritedMetric = value; }
		}

		/// <summary>
		/// Show Track History
		/// </summary>
		[DataMember]
		public bool ShowTrackHistory
		{
			get { return _showTrackHistory; }
			set { _showTrackHistory = value; }
		}
	}
}
