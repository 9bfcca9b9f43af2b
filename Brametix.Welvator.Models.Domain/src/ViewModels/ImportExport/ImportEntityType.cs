namespace Brametix.Welvator.Models.Domain.ViewModels.ImportExport {
    /// <summary>
    /// Enumeration of the types of entities that can be imported
    /// </summary>
    public enum ImportEntityType : ushort {
        /// <summary>
        /// Quick Grid entity type
        /// </summary>
        QuickGrids = 1,
        /// <summary>
        /// User entity type
        /// </summary>
        Users = 2,
        /// <summary>
        /// Metric entity type
        /// </summary>
        Metrics = 4,
        /// <summary>
        /// Undefined entity type
        /// </summary>
        Undefined = 8
    }
}
