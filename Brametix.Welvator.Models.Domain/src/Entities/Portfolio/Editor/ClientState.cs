using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.ReferenceTables;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Entities.Scenarios;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Editor state sent to the client: the scenario state inherited from ScenarioState plus the
    /// lookup data the editor needs, such as metrics, pools, time periods and reference tables.
    /// Every list and dictionary starts null; nothing here creates them.
    /// </summary>
    [Serializable]
    public class ClientState : ScenarioState
    {
        #region Properties

        /// <summary>
        /// Gets or sets the scenario.
        /// </summary>
        /// <value>
        /// The scenario.
        /// </value>
        public Scenario Scenario { get; set; }

        /// <summary>
        /// Gets or sets whether the project loaded has resources or not.
        /// </summary>
        /// <value>
        /// Whether the project loaded has resources or not.
        /// </value>
        public bool? HasResources { get; set; }

        /// <summary>
        /// Gets or sets the configurations.
        /// </summary>
        /// <value>
        /// The configurations.
        /// </value>
        public List<Configuration> Configurations { get; set; }

        /// <summary>
        /// Gets or sets the pool filters.
        /// </summary>
        /// <value>
        /// The pool filters.
        /// </value>
        public List<int> PoolFilters { get; set; }

        /// <summary>
        /// Gets or sets the process entity names.
        /// </summary>
        /// <value>
        /// The process entity names.
        /// </value>
        public List<NamedEntity> ProcessEntityNames { get; set; }

        /// <summary>
        /// Gets or sets the time periods.
        /// </summary>
        /// <value>
        /// The time periods.
        /// </value>
        public List<TimePeriod> TimePeriods { get; set; }

        /// <summary>
        /// Gets or sets the gate decisions.
        /// </summary>
        /// <value>
        /// The gate decisions.
        /// </value>
        public List<DomainData> GateDecisions { get; set; }

        /// <summary>
        /// Gets or sets the class icons.
        /// </summary>
        /// <value>
        /// The class icons.
        /// </value>
        public Dictionary<int, byte[]> ClassIcons { get; set; }

        /// <summary>
        /// Gets or sets the metric groups.
        /// </summary>
        /// <value>
        /// The metric groups.
        /// </value>
        public List<Category> MetricGroups { get; set; }

        /// <summary>
        /// Gets or sets the metrics.
        /// </summary>
        /// <value>
        /// The metrics.
        /// </value>
        public List<Metric> Metrics { get; set; }

        /// <summary>
        /// Gets or sets the pools.
        /// </summary>
        /// <value>
        /// The pools.
        /// </value>
        public List<Pool> Pools { get; set; }

        /// <summary>
        /// Gets or sets the reference tables.
        /// </summary>
        /// <value>
        /// The reference tables.
        /// </value>
        public List<ReferenceTable> ReferenceTables { get; set; }
        
        /// <summary>
        /// Gets or sets the current language ID preference.
        /// </summary>
        /// <value>
        /// The current language ID preference.
        /// </value>
        public int? LanguageID { get; set; }

        /// <summary>
        /// Gets or sets the system delimiter.
        /// </summary>
        /// <value>
        /// The system delimiter.
        /// </value>
        public string SystemDelimiter { get; set; }
        
        /// <summary>
        /// Gets or sets the current user messages.
        /// </summary>
        /// <value>
        /// The current user messages.
        /// </value>
        public List<string> Messages { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Refreshes the inherited scenario state from another ScenarioState without touching the
        /// lookup data. Only the five values below are copied; Scenario, Metrics, Pools and the
        /// other members declared here keep their current values.
        /// </summary>
        public void LoadScenarioState(ScenarioState state)
        {
            // A null state is ignored, so the previous values stay in place rather than being
            // reset.
            if (state != null)
            {
                // A ScenarioState member that is not listed here is not carried over; any new one
                // must be added to this list.
                AggregatesChanged = state.AggregatesChanged;
                AggregatesUpdated = state.AggregatesUpdated;
                CanUndo = state.CanUndo;
                ProjectCount = state.ProjectCount;
                WaterlineChanged = state.WaterlineChanged;
            }
        }

        #endregion
    }
}
