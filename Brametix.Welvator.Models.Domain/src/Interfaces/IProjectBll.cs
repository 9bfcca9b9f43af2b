using System.Collections.Generic;
using System.Xml.Linq;
using Brametix.Welvator.Models.Domain.Entities.CustomEventing;
using Brametix.Welvator.Models.Domain.Entities.Documents;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces
{
    /// <summary>
    /// Domain level business level layer project class
    /// </summary>
    public interface IProjectBll : IUnknown
    {
        /// <summary>
        /// Adds a new version of a document and updates all associated metrics, matrices, and plans
        /// based on smart cell data.
        /// </summary>
        /// <param name="documentVersion">Document version entity being updated</param>
        /// <param name="smartDocumentErrors">Any errors from smart cell data</param>
        /// <param name="projectID">ID of the selected project</param>
        /// <returns>Return response from event agent, on failure, may have data that error with uploading document based on its custom event</returns>
        CustomEventResponse AddDocumentVersion(ref DocumentVersion documentVersion, ElvabexID projectID, out List<SmartDocumentError> smartDocumentErrors);

        /// <summary>
        /// Gets the project and the project quick grids associated with the current project. 
        /// </summary>
        /// <param name="projectId">the project id from which we get project info and project quick grids</param>
        /// <param name="quickGridId">the quick grid id used to show content of quick grid</param>
        /// <param name="requestorCanUpdateQuickGrids">can the requestor update quick grids</param>
        /// <returns>The project with its quick grids</returns>
        Welvator.Models.Domain.Entities.Legacy.Project GetProjectQuickGrids(int projectId, int quickGridId, bool requestorCanUpdateQuickGrids);

        /// <summary>
        /// Updates the changes to an instance of relatedDocument. This is unlikely to be used at this time as their
        /// are not flows to update relatedDocuments through eventing
        /// </summary>
        /// <param name="newDocument">The document to be saved</param>
        /// <returns>Empty response, errors on failure</returns>
        /// <remarks>This function will create a new version of the document</remarks>
        Welvator.Models.Domain.Entities.CustomEventing.CustomEventResponse AddProjectRelatedDocument(RelatedDocument newDocument);
        
        /// <summary>
        /// Adds the version information where needed for smart document releated data to have the add documents event pass through to the update event. Any updates beyond the documentVersion param are pass by reference changes.
        /// </summary>
        /// <param name="projectID">Id of the selected project</param>
        /// <param name="documentVersion">Document version we are adding smart document objects to</param>
        /// <param name="metricData">Xml of metric data of the smart document</param>
        /// <param name="matrixData">Xml of matrix data of the smart document</param>
        /// <param name="planData">Xml of plan data of the smart document</param>
        /// <param name="metaData">Xml of meta data of the smart document</param>
        /// <param name="deliverablesActivitiesData">Xml of activity/deliverable data of the smart document</param>
        /// <param name="projectResourcePlanType">What type of project resource plan the data represents</param>
        /// <param name="documentError">Errors encountered in saving the smart document</param>
        void AddSmartDocumentPropertiesToVersionEntity(ElvabexID projectID, ref DocumentVersion documentVersion, out XElement metricData, out XElement matrixData, out XElement planData, out XElement metaData, out XElement deliverablesActivitiesData, out ProjectResourcePlanType projectResourcePlanType, out SmartDocumentError documentError);

        /// <summary>
        /// Deletes a single version of a document.
        /// </summary>
        /// <param name="documentID">Document ID</param>
        /// <param name="version">Version number</param>
        /// <param name="docType">Type of document</param>
        void DeleteDocumentVersion(ElvabexID documentID, int? version, DocumentType docType);

        /// <summary>
        /// Deletes a project related document.
        /// </summary>
        /// <param name="RelatedDocumentID">ID of the related document to delete</param>
        void DeleteProjectRelatedDocument(ElvabexID RelatedDocumentID);

        /// <summary>
        /// Download a document of the project. Path information needs to be created as existing code was not able to determine the full path.
        /// </summary>
        /// <param name="request">Information for the document to download</param>
        /// <returns>Document response for it's properties, document encoded as 64 base string</returns>
        DocumentResponse DownloadProjectDocument(DocumentRequest request);

        /// <summary>
        /// Download multiple documents to the same folder
        /// </summary>
        /// <param name="requestedDocuments">the documents that are requsted to be downloaded</param>
        /// <param name="projectName">Name of the project</param>
        /// <param name="folderPath">folder on the file system where we can save the documents locally, setting this to empty string will cause it to be set to device storage file</param>
        /// <returns>folder path of where we save all our files locally based on the document request</returns>
        string DownloadMultiple(DocumentRequest[] requestedDocuments, string projectName, string folderPath);

        /// <summary>
        /// Queries for documents based on the specified criteria.
        /// </summary>
        /// <param name="criteria">Search criteria</param>
        /// <returns>Collection of documents.</returns>
        DocumentSearchResult FindDocuments(DocumentSearchCriteria criteria);

        /// <summary>
        /// Queries for projects based on the specified criteria.
        /// </summary>
        /// <param name="teamLeaderName">Name of the team leader.</param>
        /// <param name="projectName">Name of the project.</param>
        /// <param name="projectCode">Code of the project.</param>
        /// <param name="description">Description.</param>
        /// <param name="projectTypeID">Type of the project.</param>
        /// <param name="createdSince">Date of the created since.</param>
        /// <param name="basedOnModel">The based on model.</param>
        /// <param name="lastGateDecisionCode">Last gate decision code.</param>
        /// <param name="filterMetricIDs">Filter metric IDs.</param>
        /// <param name="filterValues">Filter values.</param>
        /// <returns>Collection of projects.</returns>
        ProjectSearchResult FindProjects(string teamLeaderName, string projectName, string projectCode, string description, int projectTypeID, string createdSince, string basedOnModel, int lastGateDecisionCode, string filterMetricIDs, string filterValues);

        /// <summary>
        /// Gets the deliverable.
        /// </summary>
        /// <param name="deliverableID">The deliverable ID.</param>
        /// <param name="isOwner">The is owner.</param>
        /// <param name="isTeamMember">The is team member.</param>
        /// <returns></returns>
        ProjectDeliverable GetDeliverableForAddin(ElvabexID deliverableID, out bool isOwner, out bool isTeamMember);

        /// <summary>
        /// Get a specific version of a Related Document.
        /// </summary>
        /// <param name="relatedDocumentID">ID of the Related Document</param>
        /// <param name="version">Version to retrieve</param>
        /// <returns>Related Document</returns>
        RelatedDocument GetRelatedDocumentVersion(ElvabexID relatedDocumentID, int? version);

        /// <summary>
        /// Gets the gatedocument.
        /// </summary>
        /// <param name="gatedocumentID">The gatedocument ID.</param>
        /// <param name="isOwner">The is owner.</param>
        /// <returns></returns>
        GateDocument GetGateDocumentForAddin(ElvabexID gatedocumentID, out bool isOwner);

        /// <summary>
        /// Get a specific version of a Gate Document.
        /// </summary>
        /// <param name="gatedocumentID">ID of the Gate Document</param>
        /// <param name="version">Version to retrieve</param>
        /// <returns>Gate Document</returns>
        GateDocument GetGateDocumentVersion(ElvabexID gatedocumentID, int? version);

        /// <summary>
        /// Gets the activity.
        /// </summary>
        /// <param name="activityID">The activity ID.</param>
        /// <param name="isOwner">The is owner.</param>
        /// <param name="isTeamMember">The is team member.</param>
        /// <returns></returns>
        ProjectActivity GetActivityForAddin(ElvabexID activityID, out bool isOwner, out bool isTeamMember);

        /// <summary>
        /// Gets the project ID from task ID.
        /// </summary>
        /// <param name="taskID">The task ID.</param>
        /// <returns></returns>
        ElvabexID GetProjectIDFromTaskID(ElvabexID taskID);

        /// <summary>
        /// Returns the list of project images.
        /// </summary>
        /// <param name="projectID">ID of the related project</param>
        /// <param name="returnPreviewImageData">Flag indicating whether image data should be included in the results</param>
        /// <returns>List of RelatedDocument instances</returns>
        IList<RelatedDocument> GetProjectImages(ElvabexID projectID, bool returnPreviewImageData);

        /// <summary>
        /// Gets the project resource plan range.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <param name="documentType">The document type.</param>
        /// <returns></returns>
        ProjectResourcePlanRange GetProjectResourcePlanRange(ElvabexID documentID, DocumentType documentType);

        /// <summary>
        /// Retrieves a specific Related Document
        /// </summary>
        /// <param name="relatedFileID">GLOBAL ID of the Related Document to download</param>
        /// <returns>RelatedDocument</returns>
        RelatedDocument GetRelatedDocument(ElvabexID relatedFileID);

        /// <summary>
        /// Retrieves the details of a specific project activity.
        /// </summary>
        /// <param name="activityID">ID of the activity</param>
        /// <returns></returns>
        ProjectActivity GetActivityDetails(ElvabexID activityID);

        /// <summary>
        /// Retrieves the details of a specific deliverable.
        /// </summary>
        /// <param name="deliverableID">ID of the deliverable</param>
        /// <returns></returns>
        ProjectDeliverable GetDeliverableDetails(ElvabexID deliverableID);

        /// <summary>
        /// Retrieves the details of a project.
        /// </summary>
        /// <param name="projectID">ID of project</param>
        /// <returns></returns>
        ProjectSummary GetProjectSummary(ElvabexID projectID);

        /// <summary>
        /// Retrieves the saved searches.
        /// </summary>
        /// <returns>An array of saved searches.</returns>
        SavedSearch[] GetSavedSearches();

        /// <summary>
        /// Gets the project team members.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<TeamMember> GetTeamMembers(ElvabexID projectID);

        /// <summary>
        /// Adds a new version of the contents of the document and adds the mehod call to the context
        /// for the completion of the event. This information is only stored in the context, so that no
        /// new version is added to the document for cancelled events. This updates matrixes, metrics, and plans.
        /// </summary>
        /// <param name="request">Contains information that allows us to get the information about a specific document</param>
        /// <returns>The file to save locally, updated file name property</returns>
        DocumentResponse RefreshTemplateForAutomation(DocumentRequest request);

        /// <summary>
        /// Updates the changes to an instance of relatedDocument. This is unlikely to be used at this time as their
        /// are not flows to update relatedDocuments through eventing
        /// </summary>
        /// <param name="relatedDocument">The document to be saved</param>
        void UpdateProjectRelatedDocument(RelatedDocument relatedDocument);

        /// <summary>
        /// Updates the changes to an instance of the document. This is invoked based on events from the event agent.
        /// </summary>
        /// <param name="documentVersion">Context, also this was the passed in parameter</param>
        /// <param name="projectID">ID of the associated project</param>
        /// <param name="smartDocumentData">The xml serialized in a string of the smart document errors</param>
        /// <param name="smartDocumentErrors">Erors that result in updating the smart document</param>
        void UpdateDocumentVersion(DocumentVersion documentVersion, ElvabexID projectID, out string smartDocumentData, out List<SmartDocumentError> smartDocumentErrors);

        /// <summary>
        /// Updates the changes to an instance of relatedDocument
        /// </summary>
        /// <param name="documentVersion">Related Document</param>
        /// <param name="projectID">ID of the selected project</param>
        void UpdateRelatedDocumentVersion(DocumentVersion documentVersion, ElvabexID projectID);

        /// <summary>
        /// Uploads a new project activity along with associated documents. If a document with the same name already exists for the
        /// given activity, then new versions of the documents are created.
        /// </summary>
        /// <param name="activity">The activity to be uploaded</param>
        /// <param name="projectID">ID of the selected project</param>
        /// <param name="smartDocumentErrors">Any errors that result from uploading us the event agent</param>
        /// <returns>Return response from event agent, on failure, may have data that error with uploading project activity</returns>
        CustomEventResponse UploadProjectActivity(ProjectActivity activity, ElvabexID projectID, out List<SmartDocumentError> smartDocumentErrors);

        /// <summary>
        /// Uploads a new project deliverable along with associated documents. If a document with the same name already exists for the
        /// given deliverable, then new versions of the documents are created.
        /// </summary>
        /// <param name="deliverable">The deliverable to be uploaded</param>
        /// <param name="projectID">ID of the selected project</param>
        /// <param name="smartDocumentErrors">Any errors that result from uploading us the event agent</param>
        /// <returns>Return response from event agent, on failure, may have data that error with uploading project deliverable</returns>
        CustomEventResponse UploadProjectDeliverable(ProjectDeliverable deliverable, ElvabexID projectID, out List<SmartDocumentError> smartDocumentErrors);

        /// <summary>
        /// Uploads a new gate document along with associated documents. If a document with the same name already exists for the
        /// given gate document, then new versions of the documents are created.
        /// </summary>
        /// <param name="gatedocument">The gate document to be uploaded</param>
        /// <param name="projectID">ID of the selected project</param>
        /// <param name="smartDocumentErrors">Any errors that result from uploading us the event agent</param>
        /// <returns>Return response from event agent, on failure, may have data that error with uploading gate document</returns>
        CustomEventResponse UploadProjectGateDocument(GateDocument gatedocument, ElvabexID projectID, out List<SmartDocumentError> smartDocumentErrors);

        /// <summary>
        /// Uploads a new related document along with associated documents. If a document with the same name already exists for the
        /// given relatedDocument, then new versions of the documents are created.
        /// </summary>
        /// <param name="relatedDocument">The relatedDocument to be uploaded</param>
        /// <param name="projectID">ID of the selected project</param>
        /// <param name="smartDocumentErrors">Any errors that result from uploading us the event agent</param>
        /// <returns>Return response from event agent, on failure, may have data that error with uploading relatedDocument</returns>
        CustomEventResponse UploadProjectRelatedDocument(RelatedDocument relatedDocument, ElvabexID projectID, out List<SmartDocumentError> smartDocumentErrors);

        /// <summary>
        /// Updates metrics, matrices, and plans for documents based on the smart cell data.
        /// </summary>
        /// <param name="documentVersion">Document being saved</param>
        /// <param name="projectID">ID of the selected project</param>
        /// <param name="metricData">Metric data from document</param>
        /// <param name="matrixData">Matrix data from document</param>
        /// <param name="planData">Plan data from document</param>
        /// <param name="metaData">Metadata from document</param>
        /// <param name="deliverablesActivitiesData">Deliverable/Activity data from document</param>
        /// <param name="projectResourcePlanType">What does the plan data represent; matrix values or project schedule values</param>
        /// <param name="documentErrors">Any errors from smart document elements</param>
        /// <returns>True if there are no errors, false if there are</returns>
        bool UpdateSmartDocumentElements(DocumentVersion documentVersion, ElvabexID projectID, XElement metricData, XElement matrixData, XElement planData, XElement metaData, XElement deliverablesActivitiesData, ProjectResourcePlanType projectResourcePlanType, out List<SmartDocumentError> documentErrors);
    }
}
