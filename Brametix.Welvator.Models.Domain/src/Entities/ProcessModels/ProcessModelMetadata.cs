/*
 * Ties a metadata key and a page key to an optional process model ID and an optional integer
 * setting.
 */
namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    public class ProcessModelMetadata
    {
        public ProcessModelMetadata()
        {
        }

        public string MetadataKey { get; set; }

        public string PageKey { get; set; }

        public int? ProcessModelId { get; set; }

        public int? Setting { get; set; }
    }
}
