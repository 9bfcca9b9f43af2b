/*
 * Portfolio custom event points, numbered implicitly from 0 in declared order, with the
 * after-events listed before the before-events.
 */
namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	/// <summary>
	/// Portfolio Tool coded custom events
	/// </summary>
	public enum CustomEvent
	{
		OnAfterAddNewFromProject = 0,
		OnAfterLinkCreated,
		OnAfterLoadPortfolio,
		OnAfterLoadScenario,
		OnAfterMergeScenario,
		OnAfterOptimization,
		OnAfterPoolFiltersChanged,
		OnAfterProjectChanged,
		OnAfterProjectDataChanged,
		OnAfterResourceEditor,
		OnAfterSavePortfolio,
		OnAfterSavePortfolioCancel,
		OnAfterSaveScenario,

		/// <summary>
		/// Numbering carries on from OnAfterSaveScenario (12), so this is 13 and
		/// OnBeforeScenarioDeleted is 23.
		/// </summary>
		OnBeforeAddNewFromProject,
		OnBeforeLinkDeleted,
		OnBeforeMergeScenario,
		OnBeforeOptimization,
		OnBeforePoolFiltersChanged,
		OnBeforeProjectRemoved,
		OnBeforeResourceEditor,
		OnBeforeSavePortfolio,
		OnBeforeSavePortfolioValidation,
		OnBeforeSaveScenario,
		OnBeforeScenarioDeleted
	}
}
