/*
 * Serves the gate lineup view: it reads and saves the user's lineup preferences and returns one
 * page of results, built from those preferences, a sort column and order, a page size and a page
 * index.
 */
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.ViewModels;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IGateLineupController : IUnknown
    {
        GateLineupViewModel GetGateLineups(GateLineupPreferences gatePreferences, string sortColumnName, Sorting sortOrder, int pagesize, int pageIndex);
        GateLineupPreferences GetGateLineupPreferences();
        void UpdateGateLineupPreferences(GateLineupPreferences gateLineupPreferences);
    }
}
