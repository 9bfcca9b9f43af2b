using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Security
{
    /// <summary>
    /// Data access for security lists. A list is a tree of values arranged in named levels. A
    /// value's parent ID may be 0, which places it at the top of the tree. Value IDs are long while
    /// list and level IDs are int, so keep those types apart when passing IDs between these
    /// methods.
    /// </summary>
    public interface ISecurityListMSD : IMsd
    {
        /// <summary>
        /// Adds a new level to the specified security list
        /// </summary>
        /// <param name="securityListID">Security List ID</param>
        /// <param name="name">The Name of the Level to be added</param>
        int AddSecurityListLevel(int securityListID, string name);


        /// <summary>
        /// Adds a Tree Value
        /// </summary>
        /// <param name="securityListValueID">Id of the Value</param>
        /// <param name="parentSecurityListValueID">Id of the parent Value, may be 0</param>
        /// <param name="name">Value name</param>
        /// <param name="levelID">Tree level to which value belongs</param>
        /// <param name="securityListID">Id of the security list the value belongs to</param>
        /// <returns>Id of tree item added</returns>
        long AddSecurityListValue(long securityListValueID, long parentSecurityListValueID, string name, int levelID, int securityListID);

        /// <summary>
        /// Deletes the specified level from the specified security list
        /// </summary>
        /// <param name="securityListID">The id of the security list</param>
        /// <param name="levelID">The id of the level to be deleted</param>
        void DeleteSecurityListLevel(int securityListID, int levelID);

        /// <summary>
        /// Deletes a Value 
        /// </summary>
        /// <param name="securityListID">security list from which value to be deleted</param>
        /// <param name="securityListValueID">Id of the Value to be deleted</param>
        void DeleteSecurityListValue(int securityListID, long securityListValueID);

        /// <summary>
        /// Returns a list of the Resource Pool Security List Values
        /// </summary>
        /// <param name="poolID">Id of the Pool</param>
        /// <param name="tableName">Table name</param>
        /// <returns>List of values, null if table not recognized</returns>
        IEnumerable<long> GetResourcePoolSecurityListValues(int poolID, string tableName);

        /// <summary>
        /// Returns a list of the User Security List Values
        /// </summary>
        /// <param name="userID">Id of the User</param>
        /// <param name="tableName">Table name</param>
        /// <returns>List of values, null if table not recognized</returns>
        IEnumerable<long> GetUserSecurityListValues(int userID, string tableName);

        /// <summary>
        /// Returns a list of the Project Security List Values
        /// </summary>
        /// <param name="projectID">Id of the Project</param>
        /// <param name="tableName">Table name</param>
        /// <returns>List of values, null if table not recognized</returns>
        IEnumerable<long> GetProjectSecurityListValues(int projectID, string tableName);

        /// <summary>
        /// Updates the name of an existing level in the specified security list.
        /// </summary>
        /// <param name="securityListID">The id of the security list.</param>
        /// <param name="levelID">The id of the level.</param>
        /// <param name="name">The name.</param>
        void UpdateSecurityListLevel(int securityListID, int levelID, string name);

        /// <summary>
        /// Updates an existing Security List Value
        /// </summary>
        /// <param name="securityListValueID">Id of the Value</param>
        /// <param name="parentSecurityListValueID">Id of the Parent Value</param>
        /// <param name="name">Value name</param>
        /// <param name="oldLevelID">Old level ID of the Value Row</param>
        /// <param name="newLevelID">New level ID of the Value Row</param>
        /// <param name="securityListID">Security List ID</param>
        void UpdateSecurityListValue(long securityListValueID, long parentSecurityListValueID, string name, int oldLevelID, int newLevelID, int securityListID);
    }
}
