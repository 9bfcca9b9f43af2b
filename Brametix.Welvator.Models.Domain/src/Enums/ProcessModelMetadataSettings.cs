/*
 * Metadata display modes: Hide is 0, ReadOnly 1, Edit 2.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum ProcessModelMetadataSettings
    {
        Hide = 0,
        ReadOnly = 1,
        Edit = 2
    }
}
