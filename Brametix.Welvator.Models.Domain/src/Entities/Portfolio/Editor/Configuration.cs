using System;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    using System.Globalization;

    /// <summary>
    /// Data container for Configuration values.
    /// </summary>
    [Serializable]
    public class Configuration
    {
        #region Constants

        /// <summary>
        /// Key prefix for Balancer configuration.
        /// </summary>
        public const string KeyBalancerPrefix = "Balancer.";

        /// <summary>
        /// Key prefix for the configuration.
        /// </summary>
        public const string KeyPrefix = "Aggregator.";

        /// <summary>
        /// Roundtrip date/time format
        /// </summary>
        public const string DateFormat = "o";

        /// <summary>
        /// Roundtrip date/time style
        /// </summary>
        public const DateTimeStyles DateStyle = System.Globalization.DateTimeStyles.RoundtripKind;

        /// <summary>
        /// Total value for pool view summary row when representing them as sums.
        /// </summary>
        public const string ValuePoolViewAggregateTypeSum = "SUM";

        /// <summary>
        /// Total value for pool view summary row when representing them as averages.
        /// </summary>
        public const string ValuePoolViewAggregateTypeAverage = "AVG";

        /// <summary>
        /// Balancer configuration value used to estimate resources gaps in CPM table calculations.
        /// </summary>
        public const string ParameterKeyMediumThreshold = "BalancerThreshold";

        /// <summary>
        /// Balancer configuration value used to prefix with roles to determine if they are an alternate resource type.
        /// </summary>
        public const string ParameterKeyAnyResourcePrefix = "BalancerAnyResourcePrefix";

        /// <summary>
        /// Balancer configuration value to check against the expected data contract version during data retrieval.
        /// </summary>
        public const string ParameterKeyDataContractVersion = "BalancerDataContractVersion";

        /// <summary>
        /// Balancer configuration value redirect user to download Silverlight from Microsoft if Silverlight version is lower than the value specified.
        /// </summary>
        public const string ParameterKeyMinimumClientVersion = "BalancerMinimumClientVersion";

        #region Configuration.Balancer Keys
        /// <summary>
        /// Gets configuration key that is used to specify whether to or not to calculating metric dependencies.
        /// </summary>
        public static readonly string KeyBalancerCalculateResources = KeyBalancerPrefix + "CalculateResources";

        /// <summary>
        /// Gets configuration key that is used to store the description of the view.
        /// </summary>
        public static readonly string KeyBalancerDescription = KeyBalancerPrefix + "Description";

        /// <summary>
        /// Gets configuration key that is used to store the docking layout.
        /// </summary>
        public static readonly string KeyBalancerDockLayout = KeyBalancerPrefix + "DockLayout";

        /// <summary>
        /// Gets configuration key that is used to store the grid view configuration.
        /// </summary>
        public static readonly string KeyBalancerGridViewManager = KeyBalancerPrefix + "GridViewManager";

        /// <summary>
        /// Gets configuration key that is used to sort the Portfolio roadmap.
        /// </summary>
        public static readonly string KeyBalancerSortConditions = KeyBalancerPrefix + "SortConditions";

        /// <summary>
        /// Gets configuration key that is used to store the tile view configuration.
        /// </summary>
        public static readonly string KeyBalancerTileViewManagers = KeyBalancerPrefix + "TileViewManagers";
        #endregion

        #region Configuration Keys

        /// <summary>
        /// Gets configuration key that is used to specify whether to or not to aggregating metrics.
        /// </summary>
        public static readonly string KeyAggregateMetrics = KeyPrefix + "AggregateMetrics";

        /// <summary>
        /// Gets configuration key that is used to specify whether or not to display the calculations in the waterline and dashboard aggregate cells.
        /// </summary>
        public static readonly string KeyCalculationDisplay = KeyPrefix + "CalculationDisplay";

        /// <summary>
        /// Gets configuration key that is used to store the major.minor version of the current Silverlight application.
        /// </summary>
        public static readonly string KeyClientVersion = KeyPrefix + "ClientVersion";

        /// <summary>
        /// Gets configuration key that is used to store the type of view displayed in the waterline and dashboard aggregate cells.
        /// </summary>
        public static readonly string KeyCurrentView = KeyPrefix + "CurrentView";

        /// <summary>
        /// Gets configuration key that is used to store the end time period reference.
        /// </summary>
        public static readonly string KeyEndTimePeriodID = KeyPrefix + "EndTimePeriodId";

        /// <summary>
        /// Gets configuration key that is used to determine whether to exclude from aggregate calculations the projects that do not meet the selected analytics view metric or matrix filter criteria.
        /// </summary>
        public static readonly string KeyExcludeFilteredProjects = KeyPrefix + "ExcludeFilteredProjects";

        /// <summary>
        /// Gets configuration key that is used to specify whether or not to do a hard delete on projects that do not meet the selected metric or matrix filter criteria.
        /// </summary>
        public static readonly string KeyHideFilteredProjects = KeyPrefix + "HideFilteredProjects";

        /// <summary>
        /// Gets configuration key that is used to set the maximum time period the analytics view allows.
        /// </summary>
        public static readonly string KeyMaxTimePeriodID = KeyPrefix + "MaxTimePeriodId";

        /// <summary>
        /// Gets configuration key that is used to store the metric and matrix filter criteria.
        /// </summary>
        public static readonly string KeyMetricFilters = KeyPrefix + "MetricFilters";

        /// <summary>
        /// Gets configuration key that is used to store the metric or matrix filter criteria that must be removed from the user filter.
        /// </summary>
        public static readonly string KeyRemoveFilters = KeyPrefix + "RemoveFilters";

        /// <summary>
        /// Gets configuration key that is used to set the minimum time period the analytics view allows.
        /// </summary>
        public static readonly string KeyMinTimePeriodID = KeyPrefix + "MinTimePeriodId";

        /// <summary>
        /// Gets configuration key that is used to store the waterline date.
        /// </summary>
        public static readonly string KeyLoadDate = KeyPrefix + "LoadDate";

        /// <summary>
        /// Gets configuration key that is used to determine whether to list all projects on hold or not.
        /// </summary>
        public static readonly string KeyLoadHeldProjects = KeyPrefix + "LoadHeldProjects";

        /// <summary>
        /// Gets configuration key that is used to determine whether to load the people pools data required by the analytic views or not.
        /// </summary>
        public static readonly string KeyLoadResources = KeyPrefix + "LoadResources";

        /// <summary>
        /// Gets configuration key that is used to determine whether or not to automatically update project rank based on the displayed sort order in the waterline.
        /// </summary>
        public static readonly string KeyRankingMode = KeyPrefix + "RankingMode";

        /// <summary>
        /// Gets configuration key that is used to store the Welvator server web and port address.
        /// </summary>
        /// <remarks>
        /// The value is used to build the silverlight project configuration file used by the Project Builder integration.
        /// </remarks>
        public static readonly string KeyRemoteServerAddress = KeyPrefix + "RemoteServerAddress";

        /// <summary>
        /// Gets configuration key that is used to store the pool names displayed in the analytic views.
        /// </summary>
        public static readonly string KeyShowResources = KeyPrefix + "ShowResources";

        /// <summary>
        /// Gets configuration key that is used to sort the projects in the analytic views.
        /// </summary>
        public static readonly string KeySortConditions = KeyPrefix + "SortConditions";

        /// <summary>
        /// Gets configuration key that is used to store the start time period reference.
        /// </summary>
        public static readonly string KeyStartTimePeriodID = KeyPrefix + "StartTimePeriodId";

        /// <summary>
        /// Gets configuration key that is used to store whether to use the custom time period (startTimePeriodID, endTimePeriodID and currentTimePeriodID) or not.
        /// </summary>
        public static readonly string KeyUseCustomTimePeriods = KeyPrefix + "UseCustomTimePeriods";

        /// <summary>
        /// Gets configuration key that is used to store the portfolio project identifier.
        /// </summary>
        public static readonly string KeyPortfolioProjectID = KeyPrefix + "PortfolioProjectID";

        /// <summary>
        /// Gets configuration key that is used to store the template identifier.
        /// </summary>
        public static readonly string KeyTemplateID = KeyPrefix + "TemplateID";

        /// <summary>
        /// Gets configuration key that is used to store the optimization constraints.
        /// </summary>
        public static readonly string KeyOptimizationConstraints = KeyPrefix + "OptimizationConstraints";

        /// <summary>
        /// Gets configuration key that is used to store the optimization target information.
        /// </summary>
        public static readonly string KeyOptimizationTarget = KeyPrefix + "OptimizationTarget";

        /// <summary>
        /// Gets configuration key that is used to store based on the summary row type to display sums or averages in the pool views.
        /// </summary>
        public static readonly string KeyPoolViewAggregateType = KeyPrefix + "PoolViewAggregateType";

        /// <summary>
        /// Gets configuration key that is designed to store the display setting summary row for pool view.
        /// </summary>
        public static readonly string KeyShowTotalRow = KeyPrefix + "ShowTotalRow";
        #endregion Configuration Keys
        #endregion Constants

        #region Properties

        /// <summary>
        /// Represents the Key property.
        /// </summary>
        private string _key;

        /// <summary>
        /// Represents the Value property.
        /// </summary>
        private string _value;

        /// <summary>
        /// Gets or sets Key.
        /// </summary>
        public string Key
        {
            // Store values under the static key names below, which are built as prefix plus
            // suffix.
            get
            {
                return _key;
            }

            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// Gets or sets Value.
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }

            // Dates are expected in round-trip "o" format, parsed with DateStyle so that the time
            // kind is kept.
            set
            {
                _value = value;
            }
        }
        #endregion Properties
    }
}
