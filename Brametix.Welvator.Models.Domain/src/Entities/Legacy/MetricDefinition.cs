/*
 * Serializable definition of a metric that keeps an enumeration value list in two forms, a
 * pipe-delimited string and a list of strings. Setting either property rewrites the other, so the
 * two stay in step. The parameterless constructor also starts AssociatedProcessModels as an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Strings;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	[Serializable]
	[DataContract]
	public class MetricDefinition : EntityBase
	{
		/// <summary>
		/// Both backing fields start out matching each other, as an empty string and an empty list.
		/// </summary>
		private string _enumMetricData = String.Empty;
		private IList<string> _enumMetricDataAsList = new List<string>();

		public MetricDefinition()
		{
			AssociatedProcessModels = new List<ProcessModel>();
		}

		/// <summary>
		/// Only the ID is assigned here, and the other properties keep their defaults.
		/// </summary>
		public MetricDefinition(ElvabexID metricID)
		{
			this.ID = metricID;
		}

		[DataMember]
		public string ColumnRef { get; set; }

		[DataMember]
		public string CustomName { get; set; }

		[DataMember]
		public int DataTypeID { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public int DisplaySequence { get; set; }

		[DataMember]
		public string EnumMetricData
		{
			get { return _enumMetricData; }
			// The list is rebuilt from the new string on every set, so, for example, "A|B" should
			// give two entries.
			set
			{
				_enumMetricData = value;
				_enumMetricDataAsList = StringUtils.ListFromDelimitedString<string>(value, "|");
			}
		}

		[DataMember]
		public IList<string> EnumMetricDataAsList
		{
			get { return _enumMetricDataAsList; }
			// The list is joined back with "|", so ["A","B"] becomes "A|B". A null list makes
			// ToArray throw.
			set
			{
				_enumMetricDataAsList = value;
				_enumMetricData = String.Join("|", value.ToArray());
			}

		}

		[DataMember]
		public int? QueryID { get; set; }

		[DataMember]
		public string FMColumnRef { get; set; }

		[DataMember]
		public int GroupID { get; set; }

		[DataMember]
		public string GroupName { get; set; }

		[DataMember]
		public int InitMetricID { get; set; }

		[DataMember]
		public bool IsActive { get; set; }

		[DataMember]
		public bool IsClassified { get; set; }

		[DataMember]
		public bool IsCurrency { get; set; }

		[DataMember]
		public bool IsRequired { get; set; }

		[DataMember]
		public int MetricPrecision { get; set; }

		[DataMember]
		public ElvabexID ID { get; set; }

		[DataMember]
		public string NumericMask { get; set; }

		[DataMember]
		public string SystemName { get; set; }

		[DataMember]
		public string TableRef { get; set; }

		[DataMember]
		public IList<ProcessModel> AssociatedProcessModels { get; set; }
	}
}
