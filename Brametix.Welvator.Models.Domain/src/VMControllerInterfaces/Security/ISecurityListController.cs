using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.Security;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Security
{
    /// <summary>
    /// Controls how data behind the project security lists page is queried and updated.
    /// </summary>
    public interface ISecurityListController : IUnknown
    {
        /// <summary>
        /// Populates a SecurityListValue add.
        /// </summary>
        /// <param name="securityListValueID">The parent ID of this new node.</param>
        /// <param name="parentSecurityListValueID">The parent ID of this new node.</param>
        /// <param name="name">The name to be added to the new node.</param>
        /// <param name="levelID">The level (depth) which this node belongs to.</param>
        /// <param name="securityListID">The securityListID (top-most level node)</param>
        /// <returns></returns>
        long AddSecurityListValue(long securityListValueID, long parentSecurityListValueID, string name, int levelID, int securityListID);

        /// <summary>
        /// This action marks a specific security list value inactive.
        /// </summary>
        /// <param name="securityListValueID">The security list value ID to be marked as inactive.</param>
        /// <param name="securityListID">The security list ID that is controlling operations on the project.</param>
        void DeleteSecurityListValue(int securityListID, long securityListValueID);

        /// <summary>
        /// This action marks a specific security list and all its items inactive, and removes all project security records associated with all its items.
        /// </summary>
        /// <param name="securityListID">The security list ID.</param>
        void DeleteSecurityList(int securityListID);

        /// <summary>
        /// Update the name of the associated security list (top-most node)
        /// </summary>
        /// <param name="securityListID">The securityListID (top-most level node ID)</param>
        /// <param name="name">The new name for the securityListID</param>
        /// <param name="active">Value from check, whether list should be active or not.</param>
        void UpdateSecurityList(int securityListID, string name, bool active);

        /// <summary>
        /// Returns all active security lists related to a project (and levels) via a SecurityListTreeView
        /// </summary>
        /// <param name="projectID">The project ID that is being configured.</param>
        /// <returns></returns>
        IEnumerable<SecurityListViewModel> GetProjectSecurityLists(int projectID);

        /// <summary>
        /// Returns all security lists and levels via a SecurityListsView.
        /// </summary>
        /// <returns>SecurityListsView instance.</returns>
        SecurityListsViewModel GetSecurityLists();

        /// <summary>
        /// Performs an update action on a specific security list.
        /// </summary>
        /// <param name="securityListValueID">The security list value ID that needs to be updated.</param>
        /// <param name="parentSecurityListValueID">The parent security list value ID of the security list value that needs to be updated.</param>
        /// <param name="name">The new name for the security list value.</param>
        /// <param name="oldLevelID">The current depth level of the security list value</param>
        /// <param name="newLevelID">The new depth level</param>
        /// <param name="securityListID">The securityListID (top-most level node) of where the selected securityListValueID resides.</param>
        void UpdateSecurityListValue(long securityListValueID, long parentSecurityListValueID, string name, int oldLevelID, int newLevelID, int securityListID);
    }
}
