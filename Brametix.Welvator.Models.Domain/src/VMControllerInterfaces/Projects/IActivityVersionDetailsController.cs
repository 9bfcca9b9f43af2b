using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.CustomEventing;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// Provides access to the underlying view model of for the Activity Version Details Page
    /// </summary>
    public interface IActivityVersionDetailsController : IUnknown
    {
        /// <summary>
        /// Creates a new DocumentVersion for a given document type.  This function returns a CustomEventResponse,
        /// which describes what happened after a new version was created.
        /// 
        /// An UploadDocument event is triggered automatically after this operation completes
        /// and prior to returning control to the calling client.
        /// </summary>
        /// <param name="documentVersion">The DocumentVersion to create.</param>
        /// <param name="documentPath">The file path to the document</param>
        /// <param name="projectID">The projectID the activity is associated with</param>
        /// <param name="documentErrors">Any errors that were encountered during the query</param>
        CustomEventResponse AddDocumentVersion(ref DocumentVersion documentVersion, string documentPath, ElvabexID projectID, out List<SmartDocumentError> documentErrors);

        /// <summary>
        /// Deletes a given version of a document
        /// </summary>
        /// <param name="documentID">Document ID to delete</param>
        /// <param name="version">Version of document to delete</param>
        /// <param name="docType">The type of document to delete</param>
        void DeleteDocumentVersion(ElvabexID documentID, int? version, DocumentType docType);

        /// <summary>
        /// Returns the activity for a provided activity ID and version.  
        /// </summary>
        /// <param name="acivityID">Activity ID to return version information for.</param>
        /// <param name="version">Version to return</param>
        ProjectActivity GetActivityVersion(ElvabexID acivityID, int? version);

        /// <summary>
        /// Updates an existing DocumentVersion.
        /// 
        /// An UploadDocument event is triggered automatically after this operation completes
        /// and prior to returning control to the calling client.
        /// </summary>
        /// <param name="documentVersion">The DocumentVersion to update.</param>
        /// <param name="projectID">The projectID the activity is associated with</param>
        /// <param name="smartDocumentData">String in JSON format holding data gathered from a smart document at time of upload</param>
        /// <param name="documentErrors">Any errors that were encountered during the query</param>
        void UpdateDocumentVersion(DocumentVersion documentVersion, ElvabexID projectID, out string smartDocumentData, out List<SmartDocumentError> documentErrors);
    }
}
