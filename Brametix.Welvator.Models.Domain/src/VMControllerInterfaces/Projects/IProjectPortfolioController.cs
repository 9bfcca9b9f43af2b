using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// The VM Controller for the various Project Portfolio Dialogs.
    /// </summary>
    public interface IProjectPortfolioController : IUnknown
    {
        /// <summary>
        /// Gets the summary portfolio data.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        ProjectPortfolioViewModel GetSummaryData(int projectID);

        /// <summary>
        /// Gets the edit portfolio data.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        ProjectPortfolioViewModel GetPortfolioData(int projectID);

        /// <summary>
        /// Gets Projects to show when a user is linking.
        /// </summary>
        /// <param name="projectID">the company project ID</param>
        /// <param name="filterClassID">filter class id of project (ID of either Idea/Project)</param>
        /// <param name="filterProjectName">name of the project to filter on, will do a contains lookup.</param>
        /// <param name="includeClosedProjects">if set to <c>true</c> [include closed projects].</param>
        /// <returns></returns>
        ProjectPortfolioViewModel GetProjectsForLinking(int projectID, int filterClassID, string filterProjectName, bool includeClosedProjects);

        /// <summary>
        /// Removes the projects from portfolio.
        /// </summary>
        /// <param name="parentProjectID">The parent project ID.</param>
        /// <param name="projectsToRemove">The projects to remove.</param>
        void RemoveProjectsFromPortfolio(int parentProjectID, List<int> projectsToRemove);

        /// <summary>
        /// Adds the projects to portfolio.
        /// </summary>
        /// <param name="parentProjectID">The parent project ID.</param>
        /// <param name="projectsToAdd">The projects to add.</param>
        void AddProjectsToPortfolio(int parentProjectID, List<int> projectsToAdd);

        /// <summary>
        /// Updates the project links.
        /// </summary>
        /// <param name="links">The links.</param>
        void UpdateProjectLinks(List<ProjectLink> links);

        /// <summary>
        /// Updates the summary metrics.
        /// </summary>
        /// <param name="metrics">The metrics.</param>
        /// <param name="summaryProjectID">The summary project ID.</param>
        void UpdateSummaryMetrics(List<ProjectMetric> metrics, int summaryProjectID);
    }
}
