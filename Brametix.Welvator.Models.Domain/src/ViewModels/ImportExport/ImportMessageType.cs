using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;

namespace Brametix.Welvator.Models.Domain.ViewModels.ImportExport {
    /// <summary>
    /// Enumeration of message types that can be reported about the import
    /// </summary>
    public enum ImportMessageType : ushort {
        /// <summary>
        /// Message that the import succeeded
        /// </summary>
        Success = 1,
        /// <summary>
        /// Message that the import is missing optional information (data will not be fully imported)
        /// </summary>
        Warning = 2,
        /// <summary>
        /// Message that the import failed for some reason
        /// </summary>
        Error = 3
    }
}
