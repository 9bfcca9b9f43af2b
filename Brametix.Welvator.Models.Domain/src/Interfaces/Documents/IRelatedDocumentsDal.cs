using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Documents;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Documents
{
    /// <summary> This interface contains the data access methods for interacting with Related Document models. </summary>
    public interface IRelatedDocumentsDal : Global.Models.Domain.Interfaces.Msd.IDal, IUnknown
    {
        /// <summary> This method returns related documents for a specified deliverable. </summary>
        /// <param name="deliverableID"> The identifier the deliverable. </param>
        /// <returns> Returns a list of RelatedDocument data. </returns>
        List<RelatedDocument> GetRelatedDocumentsForDeliverable(ElvabexID deliverableID);

        /// <summary> This method returns related documents for a specified activity. </summary>
        /// <param name="activityID"> The identifier the activity. </param>
        /// <returns> Returns a list of RelatedDocument data. </returns>
        List<RelatedDocument> GetRelatedDocumentsForActivity(ElvabexID activityID);

        /// <summary> This method gets project documents available for association to a deliverable. </summary>
        /// <param name="deliverableID"> The identifier the deliverable. </param>
        /// <returns> Returns a list of RelatedDocument data. </returns>
        List<RelatedDocument> GetProjectRelatedDocumentsAvailableForAssociationToDeliverable(ElvabexID deliverableID);

        /// <summary>
        /// This method sets a specified preview image to a related document.
        /// </summary>
        /// <param name="relatedDocument"> The related document to add the preview image to. </param>
        /// <param name="previewImage"> The preview image to set on a related document. </param>
        /// <param name="dimensions"> The dimensions of the preview image. </param>
        /// <param name="imageType"> The type of preview image. </param>
        void SetPreviewImage(RelatedDocument relatedDocument, byte[] previewImage, string dimensions, int imageType);

        /// <summary> This method gets project documents available for association to an activity. </summary>
        /// <param name="activityID"> The identifier the activity. </param>
        /// <returns> Returns a list of RelatedDocument data. </returns>
        List<RelatedDocument> GetProjectRelatedDocumentsAvailableForAssociationToActivity(ElvabexID activityID);

        /// <summary> This method updates (not the MetaData) a document version in the database. </summary>
        /// <param name="documentVersion"> The document version to update in the database. </param>
        /// <param name="document"> The document bytes to associate to the document version. </param>
        void UpdateDocumentVersionData(DocumentVersion documentVersion, byte[] document);

        /// <summary>
        /// This method will add a document version to the database.
        /// </summary>
        /// <param name="documentVersion">The document version to add.</param>
        void AddDocumentVersion(DocumentVersion documentVersion);

        /// <summary>
        /// This method will add a related document to the database.
        /// </summary>
        /// <param name="relatedDocument">The related document to add.</param>
        void AddRelatedDocument(RelatedDocument relatedDocument);

        /// <summary>
        /// This method will add a related document relation to database.
        /// </summary>
        /// <param name="relatedDocument">The related document to add.</param>
        void AddRelatedDocumentRelation(RelatedDocument relatedDocument);

        /// <summary>
        /// This method will update the Related Document in the database.
        /// </summary>
        /// <param name="relatedDocument">The related document to update.</param>
        void UpdateRelatedDocumentPartial(RelatedDocument relatedDocument);

        /// <summary>
        /// This method will return a list of Related Document Ids for the provided Projects.
        /// </summary>
        /// <param name="projectIds">The Projects to return Related Documents for.</param>
        /// <returns> A list of Related Document Ids related to these projects.</returns>
        IEnumerable<int> GetRelatedDocumentIdsByProjectIds(IEnumerable<int> projectIds);

        /// <summary>
        /// Returns a list of Related Document Models that relate to the Related Document Id's specified.
        /// </summary>
        /// <param name="relatedDocumentIds">
        /// The Related Document Ids to translate into models
        /// </param>
        /// <returns>
        /// A list of the related documents models that relate to the list of Ids provided.
        /// </returns>
        List<RelatedDocument> GetRelatedDocuments(IEnumerable<int> relatedDocumentIds);

        /// <summary>
        /// This method updates a related document and everything related to it. This includes the
        /// latest document version, all of it's properties and sets the active document version to
        /// the latest version.
        /// </summary>
        /// <param name="document">The related document to update.</param>
        void UpdateRelatedDocument(RelatedDocument document);
    }
}
