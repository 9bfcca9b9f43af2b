/*
 * Icon set owners: none, project, deliverable, activity, gate document, resource planning.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum IconSetType
    {
        None = 0,
        Project = 1,
        Deliverable = 2,
        Activity = 3,
        GateDocument = 4,
        ResourcePlanning = 5
    }
}
