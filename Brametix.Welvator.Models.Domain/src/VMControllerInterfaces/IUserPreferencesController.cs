/*
 * Reads and saves the My Projects preferences; IMyProjectsController declares the same pair of
 * calls.
 */
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IUserPreferencesController : IUnknown
    {
        MyProjectPreferences GetMyProjectPreferences();
        void UpdateMyProjectPreferences(MyProjectPreferences preferences);
    }
}
