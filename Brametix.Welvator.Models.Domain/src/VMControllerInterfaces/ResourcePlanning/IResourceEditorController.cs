using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ResourcePlanning
{
    /// <summary>
    /// The VM Controller for the Resource Editor dialogs and page
    /// </summary>
    public interface IResourceEditorController : IUnknown
    {
        /// <summary>
        /// Gets the add demand view model.
        /// </summary>
        /// <param name="initialTimePeriod">The initial time period.</param>
        /// <param name="resourceIDs">The resource IDs.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <returns></returns>
        AddDemandViewModel GetAddDemandViewModel(int? initialTimePeriod, List<int> resourceIDs, List<int> projectIDs, int? scenarioID, bool isProjectMode);

        /// <summary>
        /// Applies the demand view model.
        /// </summary>
        /// <param name="applyDemandViewModel">The apply demand view model.</param>
        void ApplyDemandViewModel(ApplyDemandViewModel applyDemandViewModel, int? scenarioID, bool isProjectMode);

        /// <summary>
        /// Gets the resource editor view model (for Editor page).
        /// </summary>
        /// <param name="initialTimePeriod">The initial time period, -1 for current month.</param>
        /// <param name="resourceIDList">The resource ID list.</param>
        /// <param name="projectIDList">The project ID list.</param>
        /// <param name="scenarioID">The scenario id, -1 for none</param>
        /// <param name="isProjectMode">When true view resources by project, otherwise resources by resource.</param>
        /// <returns></returns>
        ResourceEditorViewModel GetResourceEditorViewModel(int? initialTimePeriod, List<int> resourceIDList, List<int> projectIDList, int? scenarioID, bool isProjectMode);

        /// <summary>
        /// Gets the resource editor view model by resources, which populates all other view model items so that all demands
        /// for the specified resources can be viewed (for Editor page).
        /// </summary>
        /// <param name="initialTimePeriod">The initial time period.</param>
        /// <param name="poolIDList">The pool ID list.</param>
        /// <param name="isProjectMode">When true view resources by project, otherwise resources by resource.</param>
        /// <returns></returns>
        ResourceEditorViewModel GetResourceEditorViewModelByResources(int? initialTimePeriod, List<int> poolIDList, bool isProjectMode);

        /// <summary>
        /// Gets the resource editor view model by projects, which populates all other view model items so that all demands
        /// for the specified projects can be viewed (for Editor page).
        /// </summary>
        /// <param name="initialTimePeriod">The initial time period.</param>
        /// <param name="projectIDList">The project ID list.</param>
        /// <param name="isUnderAllocated">If resources are to be filtered by under allocation (only used for auto resolution).</param>
        /// <param name="isProjectMode">When true view resources by project, otherwise resources by resource.</param>
        /// <returns></returns>
        ResourceEditorViewModel GetResourceEditorViewModelByProjects(int? initialTimePeriod, List<int> projectIDList, bool? isUnderAllocated, bool isProjectMode);

        /// <summary>
        /// Set a project customized demand curves in the new plan view model
        /// </summary>
        /// <param name="plan">The plan.</param>
        /// <param name="scenarioID">The scenario.</param>
        /// <param name="isProjectMode">When true view resources by project, otherwise resources by resource.</param>
        ResourceEditorViewModel.VMPlan GetNewPlanDemandCurves(ResourceEditorViewModel.VMPlan plan, int? scenarioID, bool isProjectMode);

        /// <summary>
        /// Returns a demand's hours per time period for each effective time period.
        /// </summary>
        /// <param name="initialTimePeriod">The initial time period.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="demandID">The demand ID.</param>
        /// <param name="demand">The demand view model.</param>
        ResourceEditorViewModel.VMDemand GenerateResourceDemandValues(int initialTimePeriod, int projectID, int demandID, ResourceEditorViewModel.VMDemand demand, int? scenarioID);

        // Populates a ResourceEditorEffectiveTimePeriodsViewModel for a given project and an Initial Time Period.  
        // Essentially this will turn a list of IDemandTimePeriodView objects that are related to the project & initialTimePeriod as a list of EffectiveTimePeriod objects
        // with integer dates given.
        //
        // This method is used to allow the user to view their project's demand (in monthly form) over a range of configurable 'effective time periods'
        // where an effective time period is defined as the number of months to combine demands in.
        EffectiveTimePeriodViewModel GetEffectiveTimePeriodsViewModel(int? initialTimePeriod, int? scenarioID);

        ResourceEditorProjectInfoViewModel GetResourceEditorProject(int projectID, int? scenarioID);

        /// <summary>
        /// Gets user's preference for initial time period when the Resource Editor page is loaded.
        /// </summary>
        /// <returns>User's preference for resource editor initial time period, -1 is default preference.</returns>
        int? GetUserResourceEditorStartTimePeriodPreference();

        /// <summary>
        /// Sets user's preference for initial time period when the Resource Editor page is loaded.
        /// </summary>
        /// <param name="startTimePeriod">New preference, can be -1 which represents the currentmonth.</param>
        void SetUserResourceEditorStartTimePeriodPreference(int? startTimePeriod);

        /// <summary>
        /// Gets user's preference for effective time period when the Resource Editor page is loaded.
        /// </summary>
        /// <returns>User's preference for resource editor effective time period, -1 is default preference.</returns>
        int? GetUserResourceEditorEffectiveTimePeriodPreference();

        /// <summary>
        /// Sets user's preference for effective time period when the Resource Editor page is loaded.
        /// </summary>
        /// <param name="effectiveTimePeriod">New preference, can be -1 for default preferences</param>
        void SetUserResourceEditorEffectiveTimePeriodPreference(int effectiveTimePeriod);
    }
}
