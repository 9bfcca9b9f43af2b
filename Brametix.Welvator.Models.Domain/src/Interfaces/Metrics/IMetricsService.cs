/*
 * Declares the metric service contract. It offers the same create, update, delete and lookup
 * surface as IMetricsManager, plus partial updates of metrics and list values, building a metric
 * workbook as a DataTable or a FileStream, and the steps of a metric upload exposed one by one.
 * Those upload steps take mutable collections from the caller, such as the existing-metrics
 * dictionary, the add and update lists and a set of metric names already in error. A caller that
 * passes the same instances to each step lets later steps see what earlier ones recorded. Import
 * returns a Boolean here, as in IMetricsDal.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Interfaces.Metrics
{
    public interface IMetricsService : Global.Models.Domain.Interfaces.Msd.IMsd
    {
        IEnumerable<string> ReservedPhaseMatrixNames();

        string ReservedPhaseName { get; }

        string ReservedPhaseEndDate { get; }

        void AddMetric(Metric metric);

        void AddMetricFormula(int metricID, MetricFormula metricFormula);

        string BuildExpressionMetricTokens(string Expression);

        /// <summary>
        /// completeMetric and partialMetric are passed together with updatedProperties, which names
        /// the properties the change covers. IMetricsManager's overload takes only one metric and
        /// the list.
        /// </summary>
        void UpdateMetric(Metric completeMetric, Metric partialMetric, IEnumerable<string> updatedProperties);

        void UpdateMetric(Metric metric);

        /// <summary>
        /// Follows the same pattern of complete value, partial value and property names as the
        /// three-argument UpdateMetric, but for a single list value.
        /// </summary>
        void UpdateMetricListValue(MetricListValue completeListValue, MetricListValue partialListValue, IEnumerable<string> updatedProperties);

        string Export();

        Boolean Import(string fileContent, bool updateExisting);

        void UpdateMetricFormula(MetricFormula formula);

        IEnumerable<int> GetPlannningMetricsIDs();

        IEnumerable<int> GetPhaseMetricsIDs();

        IEnumerable<Metric> GetMetrics(IEnumerable<int> ids);

        /// <summary>
        /// Builds a DataTable from four caller-supplied collections: metrics, queries, process
        /// models and per-model metric settings.
        /// </summary>
        DataTable CreateMetricWorkbookDataTable(IEnumerable<Metric> metrics, IEnumerable<Query> queries, IEnumerable<ProcessModel> models, IEnumerable<ProcessModelMetric> modelMetricSettings);

        /// <summary>
        /// FileStream is IDisposable, so the caller that receives it should close or dispose it
        /// when done.
        /// </summary>
        FileStream CreateMetricsWorkbookFromStream();

        void DeleteMetric(int id);

        void DeleteMetricFormula(int metricFormulaID);

        void DeleteMetricListValue(MetricListValue listValue);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering projects based on metric values in the controller")]
        IEnumerable<string> GetDataDrivenFilterMetricValuesForProjects(int metricID, IEnumerable<int> projectIDs);

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering them to just the Filter metrics in the controller")]
        IEnumerable<Metric> GetFilterMetricsLimited();

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then filtering them to just the Filter metrics in the controller")]
        IEnumerable<ProjectMetric> GetFilterMetricsForResourceEditor();

        IDictionary<string, int> GetMetricIDsFromSystemNames(IEnumerable<string> systemNames);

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

        IEnumerable<MetricListValue> GetMetricListValues(int metricID);

        void UpdateMetricListValues(Metric metric);
        
        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then merging with GetMetricListValues(int metricId) in the controller")]
        Dictionary<string, MetricDefinition> GetMetricEnumValues(IEnumerable<string> metricSystemNames);

        /// <summary>
        /// Ensures that there are not more filter metrics (filter metric + internal filter metric) to be added than exist in the system
        /// </summary>
        /// <param name="metrics">The collection of all metrics being added</param>
        /// <param name="existingMetrics">The collection of existing metrics in the system</param>
        /// <param name="metricsToAdd">The collection of metrics that are new and being added</param>
        /// <param name="metricsToUpdate">The collection of metrics that already exist in the system and are being updated</param>
        /// <returns>Any metrics with exceptions when merging 'list values'</returns>
        IEnumerable<UploadMetricError> EnsureMaximumFilterMetrics(IEnumerable<Metric> metrics,
            Dictionary<string, Metric> existingMetrics,
            List<Metric> metricsToAdd,
            List<Metric> metricsToUpdate);
        
        /// <summary>
        /// Takes the uploaded metric, its stored counterpart and the shared metricsWithErrors set,
        /// and returns errors as a List. Because the set is a mutable HashSet, an implementation
        /// can add names to it that later validate calls will see.
        /// </summary>
        List<UploadMetricError> validateExistingMetric(Metric metric, Metric existingMetric, HashSet<string> metricsWithErrors);
        
        /// <summary>
        /// Copies the values from the uploaded metric into the existing metric
        /// </summary>
        /// <param name="metric">Metric from the upload workbook</param>
        /// <param name="existingMetric">Existing metric from the database</param>
        /// <returns></returns>
        Metric CopyMetricValues(Metric metric, Metric existingMetric);

        /// <summary>
        /// Checks an uploaded metric against the existing-metrics dictionary.
        /// uniqueMatrixMetricSystemNames is a mutable HashSet, so if the caller reuses it across
        /// calls, names recorded for one metric stay visible when the next metric is checked.
        /// </summary>
        List<UploadMetricError> validateMetric(Metric metric, 
            Dictionary<string, Metric> existingMetrics,
            HashSet<string> metricsWithErrors,
            HashSet<string> uniqueMatrixMetricSystemNames);

        /// <summary>
        /// Checks a metric against a process-model map keyed by int, and reports through the same
        /// List&lt;UploadMetricError&gt; and metricsWithErrors set as the other validate methods.
        /// </summary>
        List<UploadMetricError> validateProjectAssociations(Metric metric, 
            Dictionary<int, ProcessModel> processModelMap, 
            HashSet<string> metricsWithErrors);
    }
}
