namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    ///   Describes if the category is a Metric, Template, or Tool
    /// </summary>
    public enum CategoryType
    {
        /// <summary>
        /// The values are fixed explicitly and start at 1.
        /// </summary>
        Metric = 1,
        Template = 2,
        ChartReport = 3,
        ReferenceTable = 4,
        RelatedFileGroup = 5,
        Security = 6,
        QuickGrid = 7
    }
}
