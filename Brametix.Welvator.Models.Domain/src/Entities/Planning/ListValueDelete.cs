/*
 * Pairs a metric id with a list value string to remove. It is a plain class with no serialization
 * attributes, and its defaults are 0 and null.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class ListValueDelete
    {
        private int _metricId;
        private string _deleteValue;

        public int MetricId
        {
            get { return _metricId; }
            set { _metricId = value; }
        }

        public string DeleteValue
        {
            get { return _deleteValue; }
            set { _deleteValue = value; }
        }
    }
}
