/*
 * Portfolio undo action kinds, numbered implicitly from 0 in declared order.
 */
namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	/// <summary>
	/// Portfolio Tool undo actions
	/// </summary>
	public enum UndoAction
	{
		AddProjectLink = 0,
		CloseProject,
		Configuration,
		ExcludeProjects,
		ForceProjectsInOptimization,
		IncludeProjects,
		OpenProject,
		RankProject,
		RemoveProjectLink,
		ShiftProjectDemands,
		UpdateGateDate,
		UpdateGateDecision,
		UpdateGateNotes,
		UpdateMetricFilters,
		UpdatePoolFilters,
		UpdateProjectMetric,
        /// <summary>
        /// Sits in declared order at 16, so UpdateStatusReports becomes 17; any insertion renumbers
        /// later members.
        /// </summary>
        UpdateProjectPauseDates,
		UpdateStatusReports,
	}
}
