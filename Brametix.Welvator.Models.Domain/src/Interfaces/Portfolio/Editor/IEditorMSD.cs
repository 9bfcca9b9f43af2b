using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using LinkType = Brametix.Welvator.Models.Domain.Entities.Configuration.LinkType;

namespace Brametix.Welvator.Models.Domain.Interfaces.Portfolio.Editor
{
    /// <summary>
    /// Data-access contract for scenario editing in the portfolio editor. Almost every call is
    /// scoped by a scenario ID. In GetCarousel, scenario 0 means the domain scenario, and the
    /// result is a comma-separated string of IDs, not a list. GetValidationInfo takes a nullable
    /// scenario ID. In GetProjectMetrics, useModel set to true reads the current values of
    /// calculated metrics, which is faster than recomputing them. Links here use the editor's own
    /// ProjectLink type, which differs from the planning type of the same name.
    /// </summary>
    public interface IEditorMSD : IMsd
    {
        /// <summary>
        /// Deletes the carousel scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        void DeleteCarouselScenario(int scenarioID);

        /// <summary>
        /// Deletes the template.
        /// </summary>
        /// <param name="templateID">The template ID.</param>
        void DeleteTemplate(int templateID);

        /// <summary>
        /// Gets the carousel ids from the scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID,  0 represents the domain scenario.</param>
        /// <returns>A comma seperated List Containing the carousel ids</returns>
        string GetCarousel(int scenarioID);

        /// <summary>
        /// Gets the chart data.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        List<ChartData> GetChartData(int scenarioID, ChartParameters parameters);

        /// <summary>
        /// Gets the editors.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        List<ScenarioUser> GetEditors(int scenarioID);

        /// <summary>
        /// Gets the link projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="linkTypeID">The link type ID.</param>
        /// <param name="linkSide">The link side.</param>
        /// <returns></returns>
        List<ProjectDetail> GetLinkProjects(int scenarioID, int projectID, int linkTypeID, int linkSide);

        /// <summary>
        /// Gets the link types.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<LinkType> GetLinkTypes(int scenarioID, int projectID);

        /// <summary>
        /// Gets the optimizer exploded project ids.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project I ds.</param>
        /// <returns></returns>
        List<int> GetOptimizerExplodedProjectIDs(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Gets the project close note.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        string GetProjectCloseNote(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project detail.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        ProjectDetail GetProjectDetail(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project event reasons.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="decisionSystemName">Name of the decision system.</param>
        /// <returns></returns>
        List<EventReason> GetProjectEventReasons(int scenarioID, int projectID, string decisionSystemName);

        /// <summary>
        /// Gets the project gate decisions.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project I ds.</param>
        /// <param name="decisionSystemName">Name of the decision system.</param>
        /// <returns></returns>
        List<ProjectGateDecision> GetProjectGateDecisions(int scenarioID, List<int> projectIDs, string decisionSystemName);

        /// <summary>
        /// Gets the project gate note.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        string GetProjectGateNote(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project gates.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<ProjectGate> GetProjectGates(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project links.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.ProjectLink> GetProjectLinks(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project metrics.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="useModel">if set to <c>true</c> gets the metric value for calculated metrics using the current metric value (faster)..</param>
        /// <returns></returns>
        List<ProjectMetric> GetProjectMetrics(int scenarioID, int projectID, bool useModel);

        /// <summary>
        /// Gets the project pause dates.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<DateTime?> GetProjectPauseDates(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project status report.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        string GetProjectStatusReport(int scenarioID, int projectID);

        /// <summary>
        /// Gets the resource demand curves.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<CurveDetail> GetResourceDemandCurves(int scenarioID, int projectID);

        /// <summary>
        /// Gets the validation info.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        ValidationInfo GetValidationInfo(int? scenarioID, ValidationParameters parameters);

        /// <summary>
        /// Loads the portfolio.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        ClientState LoadPortfolio(LoadParameters parameters);

        /// <summary>
        /// Loads the scenario.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        ClientState LoadScenario(LoadParameters parameters);

        /// <summary>
        /// Loads the template.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="templateID">The template ID.</param>
        /// <returns></returns>
        ClientState LoadTemplate(int scenarioID, int templateID);

        /// <summary>
        /// Purges the scenarios.
        /// </summary>
        void PurgeScenarios();

        /// <summary>
        /// Saves the template.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="template">The template.</param>
        /// <returns></returns>
        int SaveTemplate(int scenarioID, ScenarioTemplate template);

        /// <summary>
        /// Updates the editors check in.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        void UpdateEditorsCheckIn(int scenarioID);
    }
}
