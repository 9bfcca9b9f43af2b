/*
 * Abstract planning value built on DataObject; its implicit conversion lets a MetricListValue be
 * passed wherever a PlanningMetric is expected.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using Brametix.Welvator.Models.Domain.Entities.Base;
    using Brametix.Welvator.Models.Domain.Entities.Metrics;

    public abstract class PlanningMetric : DataObject
    {
        public static implicit operator PlanningMetric(MetricListValue metricListValue)
        {
            // The result is a PlanningNodeMetric typed as a list value, copying Value and MetricID
            // and keeping the whole source object as CompleteListValue.
            return new PlanningNodeMetric()
            {
                DataTypeID = (int)DataType.List,
                ListValue = metricListValue.Value,
                ObjectID = metricListValue.MetricID,
                CompleteListValue = metricListValue
            };
        }
    }
}
