/*
 * Serves the My Projects view: it reads and saves the user's project preferences and returns one
 * page of projects from those preferences, a sort column and order, a page size and a page index.
 */
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.ViewModels;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IMyProjectsController : IUnknown
    {
        MyProjectsViewModel GetMyProjectsByUserPreference(MyProjectPreferences preferences, string sortColumnName, Sorting sortOrder, int pageSize, int pageIndex);
        MyProjectPreferences GetMyProjectPreferences();
        void UpdateMyProjectPreferences(MyProjectPreferences myProjectPreferences);
    }
}
