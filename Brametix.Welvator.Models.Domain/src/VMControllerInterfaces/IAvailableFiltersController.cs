/*
 * Builds the filter view model of classes and metrics, taking the same first two flags as
 * IClassesMSD.GetClasses.
 */
using Brametix.Welvator.Models.Domain.ViewModels;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IAvailableFiltersController : IUnknown
    {
        AvailableFiltersViewModel GetAvailableFilters(bool filterForMyProjects, bool filterForGateLineup);
    }
}
