/*
 * Team checkbox states: editable unchecked, editable checked, or disabled checked.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum ManageTeamRights
    {
        EditableUnchecked = 0,
        EditableChecked = 1,
        DisabledChecked = 2
    }
}
