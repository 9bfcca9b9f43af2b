using Brametix.Welvator.Models.Domain.ViewModels.Security;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Security
{
    /// <summary>
    /// Controls how data behind the project security lists levels page is queried and updated
    /// </summary>
    public interface ISecurityListLevelsController : IUnknown
    {
        /// <summary>
        /// Populates a SecurityListLevel add.
        /// </summary>
        /// <param name="securityListID">The security list ID that the the association will be created under.</param>
        /// <param name="name">The name to be used for the new association.</param>
        /// <returns></returns>
        int AddSecurityListLevel(int securityListID, string name);

        /// <summary>
        /// This action performs a 'hard' delete on the specified SecurityListAssociation if the nodes, securities, or parent node id's are not in use.
        /// If not, it returns a SecurityListAssociationView for the delete dialog.
        /// </summary>
        /// <param name="securityListID">The securityListID that will be deleted (If delete is successful).</param>
        /// <param name="levelID">The association (depth) ID that will be deleted (If delete is successful).</param>
        void DeleteSecurityListLevel(int securityListID, int levelID);

        /// <summary>
        /// Returns all project security list level associations.
        /// </summary>
        /// <returns>Returns a SecurityListLevelsView instance</returns>
        SecurityListLevelsViewModel GetSecurityListLevels();

        /// <summary>
        /// Performs an update action on a specified security list association.
        /// </summary>
        /// <param name="securityListID">The securityListID for the specified security list association.</param>
        /// <param name="levelID">The depth that will be updated for the specified security list association.</param>
        /// <param name="name">The new name for the specified security list association.</param>
        void UpdateSecurityListLevel(int securityListID, int levelID, string name);
    }
}
