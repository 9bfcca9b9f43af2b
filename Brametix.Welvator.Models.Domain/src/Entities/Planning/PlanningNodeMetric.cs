/*
 * Builds a metric value attached to a planning node. The constructor records the node, object and
 * data type IDs, then stores the raw value in the one typed slot that matches the data type,
 * parsing text for numbers and dates. ClearValue empties value slots, EnsureNodeID guards callers
 * that need a node, and an implicit conversion turns a MetricListValue into a list-typed metric.
 */
using System;

using MetricDataType = Brametix.Welvator.Models.Domain.Entities.Base.DataType;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
	public class PlanningNodeMetric : PlanningMetric
	{
		public PlanningNodeMetric()
		{
		}

		/// <summary>
		/// The IDs are assigned before the switch because the switch branches on DataTypeID. A null
		/// value leaves every slot empty and skips the type check, so an unknown data type only
		/// throws when a value is supplied.
		/// </summary>
		public PlanningNodeMetric(int nodeId, int objectId, int dataTypeId, object value)
		{
			NodeID = nodeId;
			ObjectID = objectId;
			DataTypeID = dataTypeId;

			if (value != null)
			{
				switch (DataTypeID)
				{
					case (int)MetricDataType.String:
						StringValue = value.ToString();
						break;
					case (int)MetricDataType.Number:
						// decimal.Parse reads the value's text using the current culture; for
						// example "12.5" becomes 12.5m, while non-numeric text throws
						// FormatException.
						NumberValue = decimal.Parse(value.ToString());
						break;
					case (int)MetricDataType.MultiSelect:
						MultiSelectValue = value.ToString();
						break;
					case (int)MetricDataType.LongString:
						LongStringValue = value.ToString();
						break;
					case (int)MetricDataType.List:
						ListValue = value.ToString();
						break;
					case (int)MetricDataType.Date:
						// DateTime.Parse likewise throws FormatException on text that is not a
						// date.
						DateValue = DateTime.Parse(value.ToString());
						break;
					default:
						throw new ApplicationException("Invalid metric data type");
				}
			}
		}

		#region Properties

		private Nullable<int> _nodeID;
		public Nullable<int> NodeID
		{
			get
			{
				return _nodeID;
			}
			set
			{
				_nodeID = value;
			}
		}

		public string OldValue { get; set; }

		private Nullable<decimal> _rollUpValue;
		public Nullable<decimal> RollUpValue
		{
			get
			{
				return _rollUpValue;
			}
			set
			{
				_rollUpValue = value;
			}
		}

		public bool ShowOnFront { get; set; }
		public bool IsMetadata { get; set; }
		public bool IsMilestone { get; set; }
		#endregion

		/// <summary>
		/// Resets the string, number, date and list-ID slots; the multi-select, long-string and
		/// list text slots keep their contents.
		/// </summary>
		public void ClearValue()
		{
			StringValue = null;
			NumberValue = null;
			DateValue = null;
			ListValueID = null;
		}

		/// <summary>
		/// Throws BrametixException when NodeID is null, so call it before any work that needs the
		/// node key.
		/// </summary>
		public void EnsureNodeID()
		{
			if (!_nodeID.HasValue)
				throw new Global.Models.Domain.Exceptions.BrametixException("Planning node ID is not set.");
		}

		#region implicit conversion
		/// <summary>
		/// The result carries no NodeID, so EnsureNodeID throws on it until one is assigned.
		/// </summary>
		public static implicit operator PlanningNodeMetric(Entities.Metrics.MetricListValue metricListValue)
		{
			return new PlanningNodeMetric()
			{
				DataTypeID = (int)MetricDataType.List,
				ListValue = metricListValue.Value,
				ObjectID = metricListValue.MetricID
			};
		}
		#endregion
	}
}
