using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Documents;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Documents
{
    /// <summary>
    /// This interface contains the business logic for interacting with Related Document models.
    /// </summary>
    public interface IRelatedDocumentsManager : Global.Models.Domain.Interfaces.Msd.IMsd, IUnknown
    {
        /// <summary>
        /// Updates the related document given a related document.
        /// </summary>
        /// <param name="relatedDocument">
        /// The related document to update.
        /// </param>
        /// <param name="propertiesChanged">Optional. If this is provided and the related document is not active,
        /// the active document version will be updated with these properties and then made active it not
        /// it not included in the optional list of properties.</param>
        void UpdateRelatedDocument(RelatedDocument relatedDocument, IEnumerable<string> propertiesChanged = null);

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

        /// <summary> This method returns related documents for a specified deliverable. </summary>
        /// <param name="deliverableID"> The identifier the deliverable. </param>
        /// <returns> Returns a list of RelatedDocument data. </returns>
        IEnumerable<RelatedDocument> GetRelatedDocumentsForDeliverable(ElvabexID deliverableID);

        /// <summary> This method returns related documents for a specified activity. </summary>
        /// <param name="activityID"> The identifier the activity. </param>
        /// <returns> Returns a list of RelatedDocument data. </returns>
        IEnumerable<RelatedDocument> GetRelatedDocumentsForActivity(ElvabexID activityID);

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
        /// Adds a list of related documents (relations) to the database.
        /// </summary>
        /// <param name="relatedDocuments">The related document relations to add.</param>
        /// <returns>A list of related document relations added that have IDs.</returns>
        List<RelatedDocument> AddRelatedDocuments(List<RelatedDocument> relatedDocuments);

        /// <summary>
        /// This method returns a related document relations associated to the project.
        /// </summary>
        /// <param name="parentType">The parent type of the related documents.</param>
        /// <param name="parentID">The parent ID of the related documents.</param>
        /// <returns>In the structured XML, the related document relations are returned in the
        /// RelatedDocument element and all properties are returned in the DocumentProperties element.
        /// </returns>
        List<RelatedDocument> GetRelatedDocuments(int parentType, ElvabexID parentID);

        /// <summary>
        /// Updates the related document for the given related documents.
        /// </summary>
        /// <param name="relatedDocuments">
        /// A list of related documents to update.
        /// </param>
        void UpdateRelatedDocumentsPartial(List<RelatedDocument> relatedDocuments);

        /// <summary>
        /// This method gets a list of project RelatedDocuments available for association.
        /// The sumbitted projectID is the project that the RelatedDocuments can belong to. 
        /// This method will return all RelatedDocuments belonging to either the current project or a parent project (business unit),
        /// as long as those projects are 'active' and the current user has update rights to the project.
        /// In addition, the return RelatedDocuments must have 'Canonical' Properties.
        /// </summary>
        /// <param name="parentType"> The parent type of the entity the documents are being associated to. </param>
        /// <param name="parentID"> The parent ID of the entity the documents are being associated to. </param>
        List<RelatedDocument> GetProjectRelatedDocumentsAvailableForAssociation(int parentType, ElvabexID parentID);

        /// <summary>
        /// This method returns a list of Related Document Ids for the project sent in.
        /// </summary>
        /// <param name="projectID">The project Id to get the Related Document Ids for</param>
        /// <returns>A list of Related Document Ids for the project sent in.</returns>
        IEnumerable<int> GetRelatedDocumentIds(int projectID);

        /// <summary>
        /// This method will return a list of Related Document Ids for the Projects provided.
        /// </summary>
        /// <param name="projectIds">The Projects to return Related Documents for.</param>
        /// <returns>A list of Related Document Ids related to these projects.</returns>
        IEnumerable<int> GetRelatedDocumentIdsByProjectIds(IEnumerable<int> projectIds);

        /// <summary>
        /// Returns a list of Related Document Models that relate to the Related Document Id's specified.
        /// </summary>
        /// <param name="relatedDocumentIDs">
        /// The Related Document Ids to translate into models
        /// </param>
        /// <returns>
        /// A list of the related documents models that relate to the list of Ids provided.
        /// </returns>
        List<RelatedDocument> GetRelatedDocuments(IEnumerable<int> relatedDocumentIDs);
    }
}
