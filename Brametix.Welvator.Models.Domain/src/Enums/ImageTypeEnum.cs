namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// A simple enum to identify the various image types we will have available/required.
    /// </summary>
    public enum ImageTypeEnum
    {
        /// <summary>
        /// These IDs must match the IDs in the images table.
        /// </summary>
        ProjectThumbnail = 1,
        ProjectMain = 2,
    }
}
