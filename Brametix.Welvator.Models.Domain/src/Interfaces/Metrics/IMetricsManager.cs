/*
 * Declares the metric contract at the manager level. It mirrors IMetricsDal for create, update,
 * delete and lookup, and adds reserved phase names, expression token building, a property-list
 * UpdateMetric, a workbook download as bytes and a bulk upload that reports errors per metric.
 * Import here returns a list of ImportMessage rather than the bool that the data-access Import
 * gives. It extends IMsd, like IMetricsService.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Interfaces.Metrics
{
    public interface IMetricsManager : Global.Models.Domain.Interfaces.Msd.IMsd
    {
        /// <summary>
        /// ReservedPhaseMatrixNames is a method, while ReservedPhaseName and ReservedPhaseEndDate
        /// are get-only properties, so callers can read those two values but cannot set them
        /// through this interface.
        /// </summary>
        IEnumerable<string> ReservedPhaseMatrixNames();

        string ReservedPhaseName { get; }
        string ReservedPhaseEndDate { get; }

        void AddMetric(Metric metric);

        void AddMetricFormula(int metricID, MetricFormula metricFormula);

        /// <summary>
        /// The parameter name is capitalised, which matters only to callers that pass it as a named
        /// argument.
        /// </summary>
        string BuildExpressionMetricTokens(string Expression);

        void UpdateMetric(Metric metric);

        /// <summary>
        /// The updatedProperties list names the properties to apply, which the one-argument
        /// overload above does not take.
        /// </summary>
        void UpdateMetric(Metric metric, IEnumerable<string> updatedProperties);

        string Export();

        List<ImportMessage> Import(string fileContent, bool updateExisting);

        void UpdateMetricFormula(MetricFormula formula);

        IEnumerable<int> GetPlannningMetricsIDs();

        IEnumerable<int> GetPhaseMetricsIDs();

        Metric GetMetric(int id);

        IEnumerable<Metric> GetMetrics(IEnumerable<int> ids);

        /// <summary>
        /// Named GetMetricsListValues here, unlike GetMetricListValues in IMetricsDal. It returns
        /// nothing, so loaded values come back only through the passed Metric objects or other
        /// shared state.
        /// </summary>
        void GetMetricsListValues(IEnumerable<Metric> metrics);

        /// <summary>
        /// Returns the workbook as a byte array, whereas IMetricsService offers
        /// CreateMetricsWorkbookFromStream, which returns a FileStream.
        /// </summary>
        byte[] GetMetricWorkbook();

        /// <summary>
        /// Returns any problems as UploadMetricError items, the same type the IMetricsService
        /// validate methods produce.
        /// </summary>
        IEnumerable<UploadMetricError> UploadMetrics(IEnumerable<Metric> metrics);

        void DeleteMetric(int id);

        void DeleteMetricFormula(int metricFormulaID);

        void DeleteMetricListValue(MetricListValue listValue);

        IEnumerable<MetricListValue> GetMetricListValues(int metricID);

        void UpdateMetricListValues(Metric metric);

        /// <summary>
        /// Each Obsolete member here has a twin in IMetricsDal and IMetricsService with the same
        /// message.
        /// </summary>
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

        [Obsolete("You should be using GetMetrics(IEnumerable<int> metricIds) and then merging with GetMetricListValues(int metricId) in the controller")]
        Dictionary<string, MetricDefinition> GetMetricEnumValues(IEnumerable<string> metricSystemNames);
    }
}
