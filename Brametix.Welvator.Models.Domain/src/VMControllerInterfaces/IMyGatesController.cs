/*
 * Serves the My Gates view: it reads and saves the user's gate preferences and returns one page of
 * gates, sorted by a column name and order at a given page size and index.
 */
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.ViewModels;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IMyGatesController : IUnknown
    {
        MyGatesViewModel GetMyGates(MyGatesPreferences gatePreferences, string columnName, Sorting sortOrder, int pagesize, int pageIndex);
        MyGatesPreferences GetMyGatesPreferences();
        void UpdateMyGatesPreferences(MyGatesPreferences myGatesPreferences);
    }
}
