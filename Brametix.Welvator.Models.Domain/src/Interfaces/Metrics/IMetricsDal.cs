/*
 * Declares the data-access contract for metrics: adding, updating and deleting metrics, their
 * formulas and list values, exporting to a string and importing from one, and looking metrics up
 * by id, system name or group. It extends IDal, whereas the manager and service contracts extend
 * IMsd. Most single-purpose readers are marked Obsolete and send callers to
 * GetMetrics(IEnumerable<int>) instead.
 */
using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Interfaces.Metrics
{
    public interface IMetricsDal : Global.Models.Domain.Interfaces.Msd.IDal
    {
        void AddMetric(Metric metric);

        void AddMetricFormula(int metricID, MetricFormula metricFormula);

        void UpdateMetric(Metric metric);

        void UpdateMetricListValue(MetricListValue listValue);

        string Export();

        /// <summary>
        /// Reports only a bool, while IMetricsManager.Import returns a list of ImportMessage for
        /// the same two inputs.
        /// </summary>
        bool Import(string fileContent, bool updateExisting);

        void UpdateMetricFormula(MetricFormula formula);

        IEnumerable<int> GetPlannningMetricsIDs();

        IEnumerable<int> GetPhaseMetricsIDs();

        IEnumerable<Metric> GetMetrics(IEnumerable<int> ids);

        void DeleteMetric(int id);

        void DeleteMetricFormula(int metricFormulaID);

        void DeleteMetricListValue(MetricListValue listValue);

        /// <summary>
        /// Obsolete members still compile, but each call site gets a compiler warning quoting this
        /// message.
        /// </summary>
        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering projects based on metric values in the controller")]
        IEnumerable<string> GetDataDrivenFilterMetricValuesForProjects(int metricID, IEnumerable<int> projectIDs);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering them to just the Filter metrics in the controller")]
        IEnumerable<Metric> GetFilterMetricsLimited();

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering them to just the Filter metrics in the controller")]
        IEnumerable<ProjectMetric> GetFilterMetricsForResourceEditor();

        IDictionary<string, int> GetMetricIDsFromSystemNames(IEnumerable<string> systemNames);

        /// <summary>
        /// GetMetricLimited has two overloads, by id and by system name, and both are Obsolete.
        /// </summary>
        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then getting the single metric in the controller")]
        Metric GetMetricLimited(int metricID);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering them to what you need in the controller")]
        IEnumerable<Metric> GetMetricsSpecialAvailableToInitializationList(int metricID, bool activeOnly);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering them by the systemname in the controller")]
        Metric GetMetricLimited(string systemName);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then getting the single metric in the controller")]
        Metric GetMetricFull(int id);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then selecting the single metric's formula in the controller")]
        Metric GetMetricFormula(int metricID);

        IEnumerable<string> GetMetricGroupNames();

        [Obsolete("You should be using GetMetricListValues(int metricId) and then getting the single value in the controller")]
        MetricListValue GetMetricListValue(int id);

        /// <summary>
        /// Overloaded with the void GetMetricListValues below; this one returns the values for a
        /// single metric id.
        /// </summary>
        IEnumerable<MetricListValue> GetMetricListValues(int metricID);

        void UpdateMetricListValues(Metric metric);

        /// <summary>
        /// Returns nothing, so whatever it loads has to come back to the caller through the Metric
        /// objects passed in or through other shared state.
        /// </summary>
        void GetMetricListValues(IEnumerable<Metric> metrics);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then merging with GetMetricListValues(int metricId) in the controller")]
        Dictionary<string, MetricDefinition> GetMetricEnumValues(IEnumerable<string> metricSystemNames);
    }
}
