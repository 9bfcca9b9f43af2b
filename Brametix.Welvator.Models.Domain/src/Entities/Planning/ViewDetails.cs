/*
 * Summary of a saved view: name, owner, public flag, id, numeric view type and a string of
 * composite view ids.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class ViewDetails
    {
        public string ViewName { get; set; }

        public int OwnerID { get; set; }

        public bool IsPublic { get; set; }

        public int ViewID { get; set; }

        public int ViewType { get; set; }

        public string CompositeViewIDs { get; set; }
    }
}
