/*
 * Declares the MSD service contract for security lists with no Scenario attribute. It offers the
 * same list, level and value operations as ISecurityListManager and adds a node lookup by table
 * name. Value IDs are Int64 throughout, while list and level IDs are Int32.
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
    /// Performs security domain model MSD operations.
    /// </summary>
    public interface ISecurityListService : IMsd
    {
        #region Version 9.9 Methods

        /// <summary>
        /// Deletion needs only the Int32 list ID.
        /// </summary>
        void DeleteSecurityList(Int32 securityListID);

        #endregion
        #region Version 10 Methods

        // If the parameter list for any of these methods change,
        // the CustomSecurityListService.cs file will need updating to reflect the change.

        IEnumerable<SecurityList> GetSecurityListsForProject(Int32 projectID);

        /// <summary>
        /// Per-user lookup returning full SecurityList objects.
        /// </summary>
        IEnumerable<SecurityList> GetSecurityListsForUser(Int32 userID);

        /// <summary>
        /// Takes one Int32 poolID, as in the manager interface.
        /// </summary>
        IEnumerable<SecurityList> GetSecurityListsForPools(Int32 poolID);

        /// <summary>
        /// The only member here keyed by a string. It mirrors
        /// ISecurityListDal.GetSecurityListNodes, whose parameter is named tableName.
        /// </summary>
        IEnumerable<SecurityListNode> GetSecurityListNodes(String valueTableName);

        IEnumerable<SecurityList> GetSecurityLists();

        /// <summary>
        /// A separate call from GetSecurityLists, so callers choose between the plain list form and
        /// the with-levels form.
        /// </summary>
        IEnumerable<SecurityList> GetSecurityListsWithLevels();

        void UpdateSecurityList(Int32 securityListID, String name, bool active);

        /// <summary>
        /// Takes ObjectSecurityLists with no separate project ID.
        /// </summary>
        void UpdateProjectSecurityLists(ObjectSecurityLists lists);

        /// <summary>
        /// Returns the Int32 level ID type that the delete and update level calls accept.
        /// </summary>
        Int32 AddSecurityListLevel(Int32 securityListID, String name);

        /// <summary>
        /// The caller passes its own Int64 value ID and parent ID.
        /// </summary>
        Int64 AddSecurityListValue(Int64 securityListValueID, Int64 parentSecurityListValueID, String name,
                                   Int32 levelID, Int32 securityListID);

        void DeleteSecurityListLevel(Int32 securityListID, Int32 levelID);

        /// <summary>
        /// The Int32 list ID and the Int64 value ID must be passed in this order.
        /// </summary>
        void DeleteSecurityListValue(Int32 securityListID, Int64 securityListValueID);

        void UpdateSecurityListLevel(Int32 securityListID, Int32 levelID, String name);

        /// <summary>
        /// Needs both the old and the new level ID.
        /// </summary>
        void UpdateSecurityListValue(Int64 securityListValueID, Int64 parentSecurityListValueID, String name,
                                     Int32 oldLevelID, Int32 newLevelID, Int32 securityListID);

        #endregion
    }
}
