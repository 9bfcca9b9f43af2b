/*
 * Declares data-access operations for security lists, their levels and their values, and for the
 * values attached to projects, pools and users. Lists and levels are keyed by Int32, but values
 * and their parents by Int64, so value IDs must stay 64-bit end to end. The owner lookups pair an
 * owner ID with a table name string.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.Security
{
    /// <summary>
    /// Performs security domain model operations.
    /// </summary>
    public interface ISecurityListDal : IDal
    {
        #region Version 9.9 Methods

        void DeleteSecurityList(Int32 securityListID);

        /// <summary>
        /// Retrieves a collection of security lists
        /// </summary>
        IEnumerable<SecurityList> GetSecurityLists();

        /// <summary>
        /// Levels are fetched for one list by its Int32 ID.
        /// </summary>
        IEnumerable<SecurityListLevel> GetSecurityListLevels(Int32 securityListID);

        /// <summary>
        /// Nodes are chosen by a table name string, not a list ID. ISecurityListService exposes the
        /// same call with the parameter named valueTableName.
        /// </summary>
        IEnumerable<SecurityListNode> GetSecurityListNodes(String tableName);

        void UpdateSecurityList(Int32 securityListID, String name, bool active);

        #endregion
        #region Version 10 Methods

        /// <summary>
        /// Takes a project ID with an ObjectSecurityListValues. The manager and service layers
        /// instead take ObjectSecurityLists with no separate project ID.
        /// </summary>
        void UpdateProjectSecurityListValues(int projectID, ObjectSecurityListValues values);

        /// <summary>
        /// Returns an Int32, the level ID type that the delete and update level calls accept.
        /// </summary>
        Int32 AddSecurityListLevel(Int32 securityListID, String name);

        /// <summary>
        /// The caller supplies the value's own Int64 ID as well as its parent's, and gets an Int64
        /// back. Level and list IDs stay Int32.
        /// </summary>
        Int64 AddSecurityListValue(Int64 securityListValueID, Int64 parentSecurityListValueID, String name,
                                   Int32 levelID, Int32 securityListID);

        /// <summary>
        /// Both the list ID and the level ID are required, so a level is addressed within its list.
        /// </summary>
        void DeleteSecurityListLevel(Int32 securityListID, Int32 levelID);

        /// <summary>
        /// The list ID is Int32 but the value ID is Int64, matching the split described above.
        /// </summary>
        void DeleteSecurityListValue(Int32 securityListID, Int64 securityListValueID);

        /// <summary>
        /// Pool, user and project lookups share one shape, owner ID plus table name, and each
        /// returns Int64 value IDs.
        /// </summary>
        IEnumerable<Int64> GetResourcePoolSecurityListValues(Int32 poolID, String tableName);

        IEnumerable<Int64> GetUserSecurityListValues(Int32 userID, String tableName);

        IEnumerable<Int64> GetProjectSecurityListValues(Int32 projectID, String tableName);

        void UpdateSecurityListLevel(Int32 securityListID, Int32 levelID, String name);

        /// <summary>
        /// Receives both oldLevelID and newLevelID, so the caller must supply the value's current
        /// level as well as the target one.
        /// </summary>
        void UpdateSecurityListValue(Int64 securityListValueID, Int64 parentSecurityListValueID, String name,
                                     Int32 oldLevelID, Int32 newLevelID, Int32 securityListID);

        #endregion
    }
}
