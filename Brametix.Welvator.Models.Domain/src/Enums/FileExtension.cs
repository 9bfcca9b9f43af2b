/*
 * File kinds numbered zero to six, from Excel through Generic.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum FileExtension
    {
        Excel = 0,
        Word = 1,
        PowerPoint = 2,
        Project = 3,
        PDF = 4,
        Image = 5,
        Generic = 6
    }
}
