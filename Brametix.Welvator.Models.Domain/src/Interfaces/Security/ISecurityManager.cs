/*
 * Declares the MSD contract for team access nodes, access groups, security profiles, roles and
 * profile metrics. It returns team access as AccessNode lists in two forms and offers a builder
 * that takes and returns List<AccessNode>. Unlike the service interface, it also exposes domain
 * roles and lets the access group ID filter default to null.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities;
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
    /// Defines the API for the SecurityManager MSD.
    /// </summary>
    public interface ISecurityManager : IMsd
    {
        #region Version 9.9 Methods

        /// <summary>
        /// The nullable teamID allows null. ISecurityDal returns only Int32 IDs for the same kind
        /// of query.
        /// </summary>
        List<AccessNode> GetTeamAccessNodes(int? teamID);

        /// <summary>
        /// Returns the same element type as GetTeamAccessNodes, so its result can be passed
        /// straight to BuildAccessNodeTree.
        /// </summary>
        List<AccessNode> GetTeamAccessNodesFlat(int? teamID);

        /// <summary>
        /// Takes and returns List&lt;AccessNode&gt;, so its input can come from
        /// GetTeamAccessNodesFlat.
        /// </summary>
        List<AccessNode> BuildAccessNodeTree(List<AccessNode> nodes);

        void UpdateAccessGroup(Int32 id, String name);

        /// <summary>
        /// Takes a parent ID and returns an Int32, the id type that UpdateAccessGroup and
        /// DeleteAccessGroup accept.
        /// </summary>
        Int32 AddAccessGroup(Int32 parentID, String name);

        void DeleteAccessGroup(Int32 id);

        #endregion
        #region Version 10 Methods

        IEnumerable<int> GetSecurityProfileIds(IEnumerable<int> userIds);

        IEnumerable<SecurityGroup> GetSecurityProfiles(IEnumerable<int> securityProfileIds);

        /// <summary>
        /// Returns UserRole objects, a member found in neither ISecurityService nor ISecurityDal.
        /// </summary>
        IEnumerable<UserRole> GetDomainRoles();

        /// <summary>
        /// accessNodeIds defaults to null, so it may be omitted. ISecurityService declares the same
        /// parameter without a default.
        /// </summary>
        IEnumerable<AccessNode> GetAccessGroups(IEnumerable<Int32> accessNodeIds = null);

        IEnumerable<SecurityGroup> GetSecurityProfiles();

        IEnumerable<SecurityProfileMetrics> GetSecurityProfileMetrics();

        IEnumerable<BalancerRole> GetPortfolioOptimizerRoles();

        IEnumerable<ReportingRole> GetReportingRoles();

        /// <summary>
        /// Takes a concrete List&lt;int&gt; for a non-nullable team ID.
        /// </summary>
        void UpdatePresetTeamAccessNodes(int teamID, List<int> accessGroups);

        /// <summary>
        /// Goes from profile IDs back to user IDs, the reverse of GetSecurityProfileIds.
        /// </summary>
        IEnumerable<int> GetUserIDsByProfile(IEnumerable<int> profiles);

        HashSet<int> GetSecurityProfileMetricIds();

        #endregion
    }
}
