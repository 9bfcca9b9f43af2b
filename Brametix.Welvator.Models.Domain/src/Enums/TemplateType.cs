/*
 * Template kinds with explicit values, from None at 0 through ProjectPlan at 6.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum TemplateType
    {
        None = 0,
        Deliverable = 1,
        Image = 2,
        MSExcel = 3,
        Other = 4,
        WebDoc = 5,
		ProjectPlan = 6
    }
}
