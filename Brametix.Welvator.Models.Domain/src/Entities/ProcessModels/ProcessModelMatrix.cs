/*
 * Links one process model ID to one matrix ID.
 */
namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    public class ProcessModelMatrix
    {
        public int ProcessModelId { get; set; }
        public int MatrixId { get; set; }
    }
}
