/*
 * Builds the project status view model for a single status, chosen by its int ID.
 */
using Brametix.Welvator.Models.Domain.ViewModels;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IProjectStatusController : IUnknown
    {
        ProjectStatusViewModel GetProjectStatusViewModel(int statusID);
    }
}
