/*
 * Office applications, numbered explicitly from 1 (Excel) to 5 (Project).
 */
namespace Brametix.Welvator.Models.Domain.Enums.OfficeUtils
{
    public enum OfficeApp
    {
        Excel = 1,
        Outlook = 2,
        PowerPoint = 3,
        Word = 4,
        Project = 5
    }
}
