/*
 * Declares the MSD service contract for access groups, team access nodes, security profiles, roles
 * and profile metrics. Its members largely match ISecurityManager, but it has no flat team read,
 * tree builder or domain roles. Its access group filter must be passed explicitly.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic;
using System.Collections.Generic; using Security = Brametix.Welvator.Models.Domain.Entities.Security;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.Security
{
    /// <summary>
    /// Performs security domain model MSD operations.
    /// </summary>
    public interface ISecurityService : IMsd
    {
        #region Version 9.9 Methods

        /// <summary>
        /// teamID is nullable, and the result is AccessNode objects rather than IDs.
        /// </summary>
        List<AccessNode> GetTeamAccessNodes(int? teamID);

        void UpdateAccessGroup(Int32 id, String name);

        /// <summary>
        /// Returns an Int32 of the type UpdateAccessGroup and DeleteAccessGroup accept.
        /// </summary>
        Int32 AddAccessGroup(Int32 parentID, String name);

        void DeleteAccessGroup(Int32 id);

        #endregion
        #region Version 10 Methods

        /// <summary>
        /// User IDs map to profile IDs, which can be passed to GetSecurityProfiles.
        /// </summary>
        IEnumerable<int> GetSecurityProfileIds(IEnumerable<int> userIds);

        IEnumerable<SecurityGroup> GetSecurityProfiles(IEnumerable<int> securityProfileIds);

        /// <summary>
        /// The ID collection has no default here, so callers must supply an argument.
        /// </summary>
        IEnumerable<AccessNode> GetAccessGroups(IEnumerable<Int32> accessNodeIds);

        IEnumerable<SecurityGroup> GetSecurityProfiles();

        IEnumerable<SecurityProfileMetrics> GetSecurityProfileMetrics();

        IEnumerable<BalancerRole> GetPortfolioOptimizerRoles();

        IEnumerable<ReportingRole> GetReportingRoles();

        /// <summary>
        /// Takes a List&lt;int&gt; of access group IDs for one team.
        /// </summary>
        void UpdatePresetTeamAccessNodes(int teamID, List<int> accessGroups);

        /// <summary>
        /// The reverse direction of GetSecurityProfileIds, from profiles to users.
        /// </summary>
        IEnumerable<int> GetUserIDsByProfile(IEnumerable<int> profiles);

        HashSet<int> GetSecurityProfileMetricIds();

        #endregion
    }
}
