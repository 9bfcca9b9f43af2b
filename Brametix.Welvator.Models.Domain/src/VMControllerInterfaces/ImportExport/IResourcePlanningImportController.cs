using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ImportExport
{
    /// <summary>
    /// Defines an interface that handle ResourcePlanning import.
    /// </summary>
    public interface IResourcePlanningImportController : IUnknown
    {
        /// <summary>
        /// Gets View Model that contains Reference Table data for ResourcePlanning
        /// </summary>
        /// <returns>ResourcePlanningImportViewModel</returns>
        ResourcePlanningImportViewModel GetViewModel();
        
        /// <summary>
        /// Validates ResourcePlanning against the configured reference tables.
        /// </summary>
        /// <param name="configReferenceTableID">Configuration of Reference Table.</param>
        /// <param name="dataReferenceTableID">Data Values of Reference Table.</param>
        /// <returns>Returns the list of error. If empty, no issues/errors are found during validation.</returns>
        IEnumerable<string> ValidateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Updates ResourcePlanning against the configured reference tables.
        /// </summary>
        /// <param name="configReferenceTableID">Configuration of Reference Table.</param>
        /// <param name="dataReferenceTableID">Data Values of Reference Table.</param>
        /// <returns>Returns the list of error. If empty, no issues/errors are found during validation.</returns>
        IEnumerable<string> UpdateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID);
    }
}
