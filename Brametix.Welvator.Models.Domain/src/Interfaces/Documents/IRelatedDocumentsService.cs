/*
 * Declares the service contract for related documents. It covers lists of documents tied to a
 * deliverable or an activity, lists of project documents offered for association with one, and
 * writes that add documents, relations and versions, set preview images and update documents.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Documents
{
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.FileStore;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Global.Utilities.IDs;    
  using Entities.Documents;

  public interface IRelatedDocumentsService : IMsd
  {
    List<RelatedDocument> GetRelatedDocumentsForDeliverable(ElvabexID deliverableID);

    List<RelatedDocument> GetRelatedDocumentsForActivity(ElvabexID activityID);

    List<RelatedDocument> GetProjectRelatedDocumentsAvailableForAssociationToDeliverable(ElvabexID deliverableID);

    /// <summary>
    /// The image type is a plain int, so any integer compiles and the signature does not check it.
    /// </summary>
    void SetPreviewImage(RelatedDocument relatedDocument, byte[] previewImage, string dimensions, int imageType);

    List<RelatedDocument> GetProjectRelatedDocumentsAvailableForAssociationToActivity(ElvabexID activityID);

    /// <summary>
    /// Content arrives here as a byte array, whereas the file store contracts take a Stream for
    /// their UpdateDocumentVersionData.
    /// </summary>
    void UpdateDocumentVersionData(DocumentVersion documentVersion, byte[] document);

    void AddDocumentVersion(DocumentVersion documentVersion);

    void AddRelatedDocument(RelatedDocument relatedDocument);

    void AddRelatedDocumentRelation(RelatedDocument relatedDocument);

    void UpdateRelatedDocumentPartial(RelatedDocument relatedDocument);

    List<RelatedDocument> GetRelatedDocuments(IEnumerable<int> relatedDocumentIDs);

    IEnumerable<int> GetRelatedDocumentIdsByProjectIds(IEnumerable<int> projectIds);

    /// <summary>
    /// Takes the partial entity together with a complete one and the names of the changed
    /// properties, while UpdateRelatedDocumentPartial takes only the one entity.
    /// </summary>
    void UpdateRelatedDocument(RelatedDocument relatedDocument, RelatedDocument completeRelatedDocument,
      IEnumerable<string> propertiesChanged);
  }
}
