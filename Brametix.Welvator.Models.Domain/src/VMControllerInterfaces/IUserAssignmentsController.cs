/*
 * Serves the user's assignments view: it reads and saves the assignment preferences and returns
 * one page of assignments from those preferences, a sort column and order, a page size and a page
 * index.
 */
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.ViewModels;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IUserAssignmentsController : IUnknown
    {
        UserAssignmentsViewModel GetAssignments(MyAssignmentsPreferences preferences, string columnName, Sorting sortOrder, int pageSize, int pageIndex);
        MyAssignmentsPreferences GetMyAssignmentsPreferences();
        void UpdateMyAssignmentsPreferences(MyAssignmentsPreferences myAssignmentsPreferences);
    }
}
