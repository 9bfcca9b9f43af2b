/*
 * Content source: none, an uploaded file, a link, or web.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum ContentSourceType
    {
        None = 0,
        Upload = 1,
        Link = 2,
        Web = 3
    }
}
