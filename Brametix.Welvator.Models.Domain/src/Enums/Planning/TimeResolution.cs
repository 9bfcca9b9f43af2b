namespace Brametix.Welvator.Models.Domain.Enums.Planning
{
    /// <summary>
    /// Welvator time resolutions
    /// </summary>
    public enum TimeResolution
    {
        /// <summary>
        /// Members run from finest to coarsest: Week is 0, Year is 3.
        /// </summary>
        Week = 0,
        Month = 1,
        Quarter = 2,
        Year = 3
    }
}
