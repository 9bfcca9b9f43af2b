/*
 * Lists template kinds; no member has the value two, so numbering skips from Deliverable to
 * MSExcel.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    public enum TemplateType
    {
        None = 0,
        Deliverable = 1,
        MSExcel = 3,
        Other = 4,
        WebDoc = 5,
        ProjectPlan = 6,
    }
}
