/*
 * Describes renaming one list value of a metric from OldValue to NewValue. It is plain get/set
 * storage with no check that the two strings differ or are non-null, and MetricId defaults to 0.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class ListValueRename
    {
        private int _metricId;
        private string _oldValue;
        private string _newValue;

        public int MetricId
        {
            get { return _metricId; }
            set { _metricId = value; }
        }
        public string OldValue
        {
            get { return _oldValue; }
            set { _oldValue = value; }
        }
        public string NewValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }
    }
}
