/*
 * Scenario parameter keys, numbered implicitly from 0 in declared order, so AccessGroupID is 0.
 */
namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	public enum ScenarioParameter
	{
		AccessGroupID = 0,
		CalculationDigits,
		ClassIDs,
		ClientAddress,
		Configurations,
		DeleteSource,
		Exclude,
		ForceIn,
		GateDecision,
		Gates,
		HadResources,
		Hide,
		IsFavorite,
		Key,
		LinkSide,
		LinkTypeID,
		Metrics,
		MetricConditions,
		MetricSystemNames,
		Numbers,
		OptimizationID,
		Parameters,
		PoolFilters,
		ProjectIDs,
		ProjectLinkID,
		ProjectName,
		Projects,
		QueryIDs,
		QueryRequests,
		Rank,
		ResourceIDs,
		SavedScenarioID,
		Scenario,
		ScenarioIDs,
		SortConditions,
		SourceScenarioID,
		Template,
		TemplateID,
		Text,
		ToProjectID,
        /// <summary>
        /// These two follow the alphabetical run, taking 40 and 41; adding a member anywhere above
        /// shifts every later value.
        /// </summary>
        PauseStartDate,
        PauseEndDate
	}
}
