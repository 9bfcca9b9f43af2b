/*
 * Pod control kinds with explicit values; None is 0 and the rest run 2 to 5.
 */
using Brametix.Welvator.Models.Domain.Attributes;

namespace Brametix.Welvator.Models.Domain.Enums
{
    [Javascript]
    public enum PodControlTypes
    {
        None = 0,
        GlobalLinks = 2,
        QuickGrids = 3,
        TemplateImage = 4,
        ProjectImage = 5,
    }
}
