/*
 * Sources of a metric change. Values start at one and count up implicitly, so the trailing
 * comments mirror them; inserting a member shifts every later value.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum MetricChangeSource
    {
        TrackingStarted = 1,
        TrackingStopped, // 2
        Updated, // 3
        RemovedFromModel, // 4
        MetricDefinition, // 5
        ProjectPage, // 6
        Migration, // 7
        SmartOffice, // 8
        QuickGrids, // 9
        InheritedMetric, // 10
        CalculatedMetric, // 11
        Importer, // 12
        InnovationPlanner, // 13
        PortfolioOptimizer, // 14
        WebApi, // 15
        Mobile, // 16
        IdeaLab, // 17
        OnlineForm, // 18
        IdeaSubmit // 19
    }
}
