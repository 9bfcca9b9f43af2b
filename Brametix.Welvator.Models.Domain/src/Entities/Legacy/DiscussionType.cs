/*
 * Lists the two kinds of discussion; numbering starts at one, so no member equals zero.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    public enum DiscussionType
    {
        Project = 1,
        Deliverable = 2
    }
}
