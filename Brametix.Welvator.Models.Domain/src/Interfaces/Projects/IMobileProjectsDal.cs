using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects
{
    /// <summary>
    /// Domain Level interface for the mobile projects DAL
    /// </summary>
    public interface IMobileProjectsDal : IDal, IUnknown
    {
        /// <summary>
        /// Checks if a discussion can be created.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="name">Discussion Name</param>
        /// <returns>Error indicating if you can or can't create a discussion.</returns>
        MobileServicesError CanCreateDiscussion(ElvabexID projectID, string name);

        /// <summary>
        /// Checks if a discussion post can be created.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="discussionID">Discussion ID</param>
        /// <returns>Error indicating if you can or can't create a discussion post.</returns>
        MobileServicesError CanCreateDiscussionPost(ElvabexID projectID, ElvabexID discussionID);

        /// <summary>
        /// Checks if a status report can be created.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <returns>Error indicating if you can or can't create a status report.</returns>
        MobileServicesError CanCreateStatusReport(ElvabexID projectID);

        /// <summary>
        /// Checks if a discussion can be deleted.
        /// </summary>
        /// <param name="discussionID">Discussion ID</param>
        /// <returns>Error indicating if you can or can't delete discussion.</returns>
        MobileServicesError CanDeleteDiscussion(ElvabexID discussionID);

        /// <summary>
        /// Checks if a discussion post can be deleted.
        /// </summary>
        /// <param name="discussionID">Discussion ID</param>
        /// <param name="discussionPostID">Discussion Post ID</param>
        /// <returns>Error indicating if you can or can't delete discussion post.</returns>
        MobileServicesError CanDeleteDiscussionPost(ElvabexID discussionID, ElvabexID discussionPostID);

        /// <summary>
        /// Checks if a gate decision can be proposed.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="phase">Phase</param>
        /// <param name="gateKeeperID">Gatekeeper ID</param>
        /// <returns>Error indicating if you can or can't propose a gate decision.</returns>
        MobileServicesError CanProposeGateDecision(ElvabexID projectID, int phase, ElvabexID gateKeeperID);

        /// <summary>
        /// Creates a discussion for a project.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="name">Discussion Name</param>
        /// <returns>Created discussion.</returns>
        MobileProjectDiscussion CreateDiscussion(ElvabexID projectID, string name);

        /// <summary>
        /// Creates a discussion post for a project.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="discussionID">Discussion ID</param>
        /// <param name="post">Post</param>
        /// <returns>Created discussion post.</returns>
        MobileProjectDiscussionPost CreateDiscussionPost(ElvabexID projectID, ElvabexID discussionID, string post);

        /// <summary>
        /// Creates a status report for a project.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="notes">Notes about status</param>
        void CreateStatusReport(ElvabexID projectID, string notes);

        /// <summary>
        /// Deletes a discussion for a project.
        /// </summary>
        /// <param name="discussionID">Discussion ID</param>
        void DeleteDiscussion(ElvabexID discussionID);

        /// <summary>
        /// Deletes a discussion post for a project.
        /// </summary>
        /// <param name="discussionPostID">Discussion Post ID</param>
        void DeleteDiscussionPost(ElvabexID discussionPostID);

        /// <summary>
        /// Retrieves a mobile project.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <returns>Mobile project.</returns>
        MobileProject GetProject(ElvabexID projectID);

        /// <summary>
        /// Retrieves a collection of mobile projects.
        /// </summary>
        /// <param name="projectIDs">Project IDs</param>
        /// <param name="pageKeys">Keys for pages to return</param>
        /// <param name="allPhaseDocuments">Return all phases' documents (true) or only the current phase's documents (false - default)</param>
        /// <param name="fromDate">Date that items from are retrieved</param>
        /// <param name="expandEntities">Expand entities (true - default)</param>
        /// <returns>Collection of mobile projects.</returns>
        IEnumerable<MobileProject> GetProjects(IEnumerable<ElvabexID> projectIDs, PageKeys? pageKeys = null, bool? allPhaseDocuments = null, DateTime? fromDate = null, bool expandEntities = true);

        /// <summary>
        /// Retrieves all mobile project discussions after a specific date.
        /// </summary>
        /// <param name="projectIDs">Project IDs</param>
        /// <param name="fromDate">Date that items from are retrieved</param>
        /// <param name="includeClosedProjects">Include (true) or exclude (false) closed projects.</param>
        /// <returns>Collection of mobile project discussions.</returns>
        IEnumerable<MobileProjectDiscussion> GetProjectDiscussions(IEnumerable<ElvabexID> projectIDs, DateTime fromDate, bool includeClosedProjects);

        /// <summary>
        /// Retrieves all mobile project events after a specific date.
        /// </summary>
        /// <param name="projectIDs">Project IDs</param>
        /// <param name="fromDate">Date that items from are retrieved</param>
        /// <param name="eventTypes">Event types to return, null for all event types</param>
        /// <returns>Collection of mobile project events.</returns>
        IEnumerable<MobileProjectEvent> GetProjectEvents(IEnumerable<ElvabexID> projectIDs, DateTime fromDate, IEnumerable<ElvabexID> eventTypes);

        /// <summary>
        /// Retrieves all mobile project images.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <returns>Collection of mobile project images.</returns>
        IEnumerable<MobileProjectImage> GetProjectImages(ElvabexID projectID);

        /// <summary>
        /// Retrieves a project metric.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="metricID">Metric ID</param>
        /// <returns>Project metric.</returns>
        MobileProjectMetric GetProjectMetric(ElvabexID projectID, ElvabexID metricID);

        /// <summary>
        /// Retrieves projects requesting gate decisions from user.
        /// </summary>
        /// <returns>Projects requesting gate decisions from user.</returns>
        IEnumerable<MobileProjectSearchResult> GetMyGates();

        /// <summary>
        /// Retrieves user's projects.
        /// </summary>
        /// <returns>User's projects.</returns>
        IEnumerable<MobileProjectSearchResult> GetMyProjects();

        /// <summary>
        /// Checks if a discussion is a new one.
        /// </summary>
        /// <param name="discussionID">Discussion ID</param>
        /// <returns>True if new one, false otherwise.</returns>
        bool IsNewDiscussion(ElvabexID discussionID);

        /// <summary>
        /// Proposes a gate decision for a project.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="phase">Phase</param>
        /// <param name="gateKeeperID">Gatekeeper ID</param>
        /// <param name="approve">Approve or reject</param>
        void ProposeGateDecision(ElvabexID projectID, int phase, ElvabexID gateKeeperID, bool approve);

        /// <summary>
        /// Retrieves projects based on name and code queries.
        /// </summary>
        /// <param name="nameQuery">Name query</param>
        /// <param name="codeQuery">Code query</param>
        /// <param name="includeClosedProjects">Include (true) or exclude (false) closed projects.</param>
        /// <returns>Collection of search results.</returns>
        IEnumerable<MobileProjectSearchResult> Search(string nameQuery, string codeQuery, bool includeClosedProjects);

        /// <summary>
        /// Retrieves projects based on a query ID.
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns>Collection of search results.</returns>
        IEnumerable<MobileProjectSearchResult> Search(ElvabexID queryID);

        /// <summary>
        /// Updates a projet metric.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="metricID">Metric ID</param>
        /// <param name="type">Metric type</param>
        /// <param name="numberValuel">Number value to update to</param>
        /// <param name="stringValue">String value to update to</param>
        /// <param name="dateValue">Date value to update to</param>
        /// <param name="longStringValue">Long string value to update to</param>
        /// <param name="multiSelectValue">Multi select value to update to</param>
        /// <param name="isCurrency">Currency value to update to</param>
        void UpdateMetric(ElvabexID projectID, ElvabexID metricID, MetricType type, decimal? numberValuel, string stringValue, DateTime? dateValue, string longStringValue, string multiSelectValue, bool? isCurrency);
    }
}
