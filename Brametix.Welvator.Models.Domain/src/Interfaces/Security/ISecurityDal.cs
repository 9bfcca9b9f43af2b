/*
 * Declares the data-access contract for access groups, team access selections and security
 * profiles, extending IDal rather than IMsd. Most members match ISecurityManager and
 * ISecurityService by name and signature. Team access comes back here as plain Int32 IDs instead
 * of AccessNode objects.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities.Metrics;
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
    /// Performs security domain model operations.
    /// </summary>
    public interface ISecurityDal : IDal
    {
        #region Version 9.9 Methods

        /// <summary>
        /// teamID is nullable, so null is a permitted argument. The result is a list of node IDs,
        /// not AccessNode instances.
        /// </summary>
        List<Int32> GetSelectedTeamAccessNodes(int? teamID);

        void UpdateAccessGroup(Int32 id, String name);

        /// <summary>
        /// Takes a parent ID and returns an Int32 of the same type as the id that UpdateAccessGroup
        /// and DeleteAccessGroup accept.
        /// </summary>
        Int32 AddAccessGroup(Int32 parentID, String name);

        void DeleteAccessGroup(Int32 id);

        #endregion
        #region Version 10 Methods

        /// <summary>
        /// The profile calls form a chain: user IDs give profile IDs, which feed
        /// GetSecurityProfiles or GetSecurityProfileClassIds. GetUserIDsByProfile goes back from
        /// profiles to users.
        /// </summary>
        IEnumerable<int> GetSecurityProfileIds(IEnumerable<int> userIds);

        IEnumerable<SecurityGroup> GetSecurityProfiles(IEnumerable<int> securityProfileIds);

        IEnumerable<int> GetSecurityProfileClassIds(IEnumerable<int> securityProfileIds);

        IEnumerable<int> GetUserIDsByProfile(IEnumerable<int> profiles);

        IEnumerable<AccessNode> GetAccessGroups(IEnumerable<Int32> accessGroupIds);

        /// <summary>
        /// An overload with no ID filter, next to the one that takes profile IDs.
        /// </summary>
        IEnumerable<SecurityGroup> GetSecurityProfiles();

        IEnumerable<SecurityProfileMetrics> GetSecurityProfileMetrics();

        IEnumerable<BalancerRole> GetPortfolioOptimizerRoles();

        IEnumerable<ReportingRole> GetReportingRoles();

        /// <summary>
        /// Takes a concrete List&lt;int&gt; of access group IDs for one non-nullable team, unlike
        /// the nullable team read above.
        /// </summary>
        void UpdatePresetTeamAccessNodes(int teamID, List<int> accessGroups);

        HashSet<int> GetSecurityProfileMetricIds();

        #endregion
    }
}
