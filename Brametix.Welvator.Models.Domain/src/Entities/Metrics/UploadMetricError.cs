/*
 * A row-level upload error: optional row ID, system name, message and description.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    public class UploadMetricError
    {
        public int? RowID { get; set; }
        public string SystemName { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
    }
}
