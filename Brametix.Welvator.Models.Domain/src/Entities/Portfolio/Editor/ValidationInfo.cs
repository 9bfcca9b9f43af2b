/*
 * Bundles user, feature, version and portfolio data for a client. It carries the user and role
 * IDs, feature switches, version strings with their comparison results, and lists of portfolios,
 * scenarios, templates, conflicting project pairs and invalid pools. Only HasRole computes
 * anything; every other member is a plain value set by whoever builds the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ValidationInfo
    {
        #region Private Fields

        private const string apeRoleDelimiter = "|";
        #endregion

        #region Public Properties

        public int? UserID { get; set; }

        public string APERoleIDs { get; set; }

        public bool? IsPortfolioManagementEnabled { get; set; }

        public int? MaxDaysSinceDownload { get; set; }

        public bool? IsResourcePlanningEnabled { get; set; }

        public bool? HasPM { get; set; }

        public bool? HasRM { get; set; }

        public bool? HasCanManage { get; set; }

        public bool? HasProjects { get; set; }

        public int? CurrentTimePeriodID { get; set; }

        public string DataContractVersion { get; set; }

        public string ServerVersion { get; set; }

        public string MinimumClientVersion { get; set; }

        public bool? MaxDaysSinceDownloadExceeded { get; set; }

        public bool? ResourcePlanningUILockChanged { get; set; }

        public bool? ResourcePlanningUILockDisabled { get; set; }

        public bool? DataContractVersionsMatch { get; set; }

        public bool? ServerVersionsValid { get; set; }

        public bool? ClientVersionsValid { get; set; }

        public string CurrentClientVersion { get; set; }

        public bool? HasMismanagedProjects { get; set; }

        public List<Portfolio> PortfolioProjects { get; set; }

        public List<Scenarios.Scenario> Scenarios { get; set; }

        public List<ScenarioTemplate> Templates { get; set; }

        public List<ConflictProjects> ConflictProjectPairs { get; set; }

        public List<Pool> InvalidPools { get; set; }

        #endregion
        #region Methods
        public bool HasRole(int roleID)
        {
            // Splits APERoleIDs on the pipe and compares whole tokens as text. With "3|12|7",
            // HasRole(12) is true and HasRole(1) is false. An empty string yields one empty token,
            // so the result is false. APERoleIDs must be set before calling.
            return APERoleIDs.Split(apeRoleDelimiter.ToCharArray()).Contains(roleID.ToString());
        }
        #endregion
    }
}
