using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Queries
{
    /// <summary>
    /// The VM Controller for the various Query pages
    /// </summary>
    public interface IExcelReportController : IUnknown
    {
        /// <summary>
        /// Call this first to get the complete query details for the requested id
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        DocumentResponse DownloadExcelReport(DocumentRequest request);
    }
}
