using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// Controls data access for the Deliverable Editor's Related Documents
    /// </summary>
    public interface IRelatedDocumentsController : IUnknown
    {
        /// <summary>
        /// Gets the related document details.
        /// </summary>
        /// <param name="relatedFileID">The related file ID.</param>
        /// <returns></returns>
        RelatedDocumentDetailsViewModel GetRelatedDocumentDetail(ElvabexID relatedFileID);
    }
}
