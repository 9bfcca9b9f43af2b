/*
 * Declares the MSD contract for managing security lists, marked with the Scenario attribute that
 * ISecurityListService does not carry. It lists security lists overall, with levels, or by
 * project, user or pool. It also returns list IDs and adds, updates and deletes lists, levels and
 * values. The level and value members use the same parameter shapes as ISecurityListDal, with
 * Int32 list and level IDs and Int64 value IDs.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic; using Security = Brametix.Welvator.Models.Domain.Entities.Security;
using System.Collections.Generic;
using System.Collections.Generic;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.Security
{
    /// <summary>
    /// Defines the API for the SecurityListManager MSD.
    /// </summary>
    [Scenario]
    public interface ISecurityListManager : IMsd
    {
        #region Version 9.9 Methods

        /// <summary>
        /// Takes only the Int32 list ID, so nothing beyond the list is named in the call.
        /// </summary>
        void DeleteSecurityList(Int32 securityListID);

        #endregion
        #region Version 10 Methods

        // If the parameter list for any of these methods change,
        // the CustomSecurityListManager.cs file will need updating to reflect the change.

        IEnumerable<Int32> GetSecurityListIds();

        /// <summary>
        /// Each per-owner lookup takes a single Int32 owner ID and returns whole SecurityList
        /// objects, not value IDs.
        /// </summary>
        IEnumerable<SecurityList> GetSecurityListsForProject(Int32 projectID);

        IEnumerable<SecurityList> GetSecurityListsForUser(Int32 userID);

        IEnumerable<SecurityList> GetSecurityLists();

        /// <summary>
        /// Despite the name, this takes one Int32 poolID.
        /// </summary>
        IEnumerable<SecurityList> GetSecurityListsForPools(Int32 poolID);

        /// <summary>
        /// Retrieves a collection of security lists
        /// </summary>
        IEnumerable<SecurityList> GetSecurityListsWithLevels();

        /// <summary>
        /// The active flag travels with the name, so both are supplied together on every update.
        /// </summary>
        void UpdateSecurityList(Int32 securityListID, String name, bool active);

        /// <summary>
        /// Takes one ObjectSecurityLists and no separate project ID, unlike
        /// ISecurityListDal.UpdateProjectSecurityListValues.
        /// </summary>
        void UpdateProjectSecurityLists(ObjectSecurityLists lists);

        /// <summary>
        /// The returned Int32 has the level ID type that DeleteSecurityListLevel and
        /// UpdateSecurityListLevel take.
        /// </summary>
        Int32 AddSecurityListLevel(Int32 securityListID, String name);

        /// <summary>
        /// Value and parent IDs are Int64 and supplied by the caller. The Int64 result keeps the
        /// same width.
        /// </summary>
        Int64 AddSecurityListValue(Int64 securityListValueID, Int64 parentSecurityListValueID, String name,
                                   Int32 levelID, Int32 securityListID);

        /// <summary>
        /// A level is addressed by its list ID together with its level ID.
        /// </summary>
        void DeleteSecurityListLevel(Int32 securityListID, Int32 levelID);

        /// <summary>
        /// Mixes an Int32 list ID with an Int64 value ID, so the two must not be swapped.
        /// </summary>
        void DeleteSecurityListValue(Int32 securityListID, Int64 securityListValueID);

        void UpdateSecurityListLevel(Int32 securityListID, Int32 levelID, String name);

        /// <summary>
        /// Both the old and the new level ID are required, so callers must know the value's current
        /// level.
        /// </summary>
        void UpdateSecurityListValue(Int64 securityListValueID, Int64 parentSecurityListValueID, String name,
                                     Int32 oldLevelID, Int32 newLevelID, Int32 securityListID);

        #endregion
    }
}
