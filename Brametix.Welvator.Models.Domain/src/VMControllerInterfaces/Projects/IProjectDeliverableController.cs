using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// Controls data access for the Deliverable Editor
    /// </summary>
    public interface IProjectDeliverableController : IUnknown
    {
        /// <summary>
        /// Gets the deliverable details.
        /// </summary>
        /// <param name="deliverableID">The deliverable ID.</param>
        /// <returns></returns>
        DeliverableDetailsViewModel GetDeliverableDetails(int deliverableID);
    }
}
