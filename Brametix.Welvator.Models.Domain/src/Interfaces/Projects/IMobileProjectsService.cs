using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects
{
    /// <summary>
    /// Domain Level interface for the mobile projects service.
    /// </summary>
    public interface IMobileProjectsService : IMsd, IUnknown
    {
        /// <summary>
        /// Checks if a discussion can be created.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <returns>True if can be created, false if not.</returns>
        bool CanCreateDiscussion(ElvabexID projectID);

        /// <summary>
        /// Creates a project discussion.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="name">Discussion Name</param>
        /// <returns>Created project discussion.</returns>
        MobileProjectDiscussion CreateProjectDiscussion(ElvabexID projectID, string name);

        /// <summary>
        /// Creates a discussion post for a project.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="discussionID">Discussion ID</param>
        /// <param name="post">Post</param>
        /// <returns>Created discussion post.</returns>
        MobileProjectDiscussionPost CreateProjectDiscussionPost(ElvabexID projectID, ElvabexID discussionID, string post);

        /// <summary>
        /// Creates a status report for a project.
        /// </summary>
        /// <param name="id">Project ID</param>
        /// <param name="notes">Notes</param>
        void CreateStatusReport(ElvabexID id, string notes);

        /// <summary>
        /// Deletes a project discussion.
        /// </summary>
        /// <param name="discussionID">Discussion ID</param>
        void DeleteProjectDiscussion(ElvabexID discussionID);

        /// <summary>
        /// Deletes a project discussion post.
        /// </summary>
        /// <param name="discussionID">Discussion ID</param>
        /// <param name="discussionPostID">Discussion Post ID</param>
        void DeleteProjectDiscussionPost(ElvabexID discussionID, ElvabexID discussionPostID);

        /// <summary>
        /// Gets a collection of mobile project discussions after a given date.
        /// </summary>
        /// <param name="ids">Project IDs</param>
        /// <param name="fromDate">From date</param>
        /// <param name="includeClosedProjects">Include closed projects.</param>
        /// <returns>Collection of project discussions.</returns>
        IEnumerable<MobileProjectDiscussion> GetDiscussions(IEnumerable<ElvabexID> ids, DateTime fromDate, bool includeClosedProjects);

        /// <summary>
        /// Retrieves a specific document.
        /// </summary>
        /// <param name="id">Project document ID</param>
        /// <param name="type">Document type</param>
        /// <param name="version">Document version</param>
        /// <returns>Download info.</returns>
        FileDownloadInfo GetDocument(ElvabexID id, DocumentType type, int version);

        /// <summary>
        /// Gets a collection of mobile project events after a given date.
        /// </summary>
        /// <param name="ids">Project IDs</param>
        /// <param name="fromDate">From date</param>
        /// <param name="eventTypes">Event types</param>
        /// <returns>Collection of project events.</returns>
        IEnumerable<MobileProjectEvent> GetEvents(IEnumerable<ElvabexID> ids, DateTime fromDate, IEnumerable<ElvabexID> eventTypes);

        /// <summary>
        /// Retrieves a collection of projects with gate decisions pending for the user.
        /// </summary>
        /// <param name="includeThumbnail">Include thumbnail.</param>
        /// <returns>Search results.</returns>
        IEnumerable<MobileProjectSearchResult> GetMyGates(bool includeThumbnail);

        /// <summary>
        /// Retrieves a collection of projects of which are a member.
        /// </summary>
        /// <param name="includeThumbnail">Include thumbnail.</param>
        /// <returns>Search results.</returns>
        IEnumerable<MobileProjectSearchResult> GetMyProjects(bool includeThumbnail);

        /// <summary>
        /// Retrieves a collection of projects.
        /// </summary>
        /// <param name="ids">Project IDs</param>
        /// <param name="pageKeys">Keys for pages to return</param>
        /// <param name="allPhaseDocuments">Return all phases' documents (true) or only the current phase's documents (false - default)</param>
        /// <param name="fromDate">Date that items from are retrieved</param>
        /// <returns>Collection of projects.</returns>
        IEnumerable<MobileProject> GetCollection(IEnumerable<ElvabexID> ids, PageKeys pageKeys, bool allPhaseDocuments, DateTime fromDate);

        /// <summary>
        /// Proposes a gate decision for a project.
        /// </summary>
        /// <param name="id">Project ID</param>
        /// <param name="phase">Phase</param>
        /// <param name="gateKeeperID">Gatekeeper ID</param>
        /// <param name="approve">Approve or reject</param>
        void ProposeGateDecision(ElvabexID id, int phase, ElvabexID gateKeeperID, bool approve);

        /// <summary>
        /// Retrieves projects based on name and code queries.
        /// </summary>
        /// <param name="nameQuery">Name query</param>
        /// <param name="codeQuery">Code query</param>
        /// <param name="queryID">Query ID</param>
        /// <param name="includeClosedProjects">Include closed projects?</param>
        /// <param name="includeThumbnail">Include thumbnail?</param>
        /// <returns>Search results</returns>
        IEnumerable<MobileProjectSearchResult> Search(string nameQuery, string codeQuery, ElvabexID queryID, bool includeClosedProjects, bool includeThumbnail);

        /// <summary>
        /// Updates the metric based on new value.
        /// </summary>
        /// <param name="id">Project ID</param>
        /// <param name="metricID">Metric ID</param>
        /// <param name="value">new value</param>
        void UpdateProjectMetric(ElvabexID id, ElvabexID metricID, string value);
    }
}
