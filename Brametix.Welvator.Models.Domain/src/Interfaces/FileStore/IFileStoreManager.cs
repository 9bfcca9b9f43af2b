/*
 * Declares the business-layer file store contract. It has every member of the data-access contract
 * plus GetFile, which returns a version's content as a byte array rather than as a ProjectFile or
 * DocumentVersion.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.FileStore
{
  using System.Collections.Generic;
  using System.IO;
  using Brametix.Welvator.Models.Domain.Entities.FileStore;
  using Brametix.Welvator.Models.Domain.Entities.Templates;
  using Brametix.Welvator.Models.Domain.Enums;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  public interface IFileStoreManager : IMsd
  {
    void AddDocumentVersion(DocumentVersion version);

    /// <summary>
    /// documentTypeId is a plain int, so any integer compiles; only GetDocumentVersion and
    /// GetQuickGridScript use the DocumentType enum.
    /// </summary>
    byte[] GetFile(int documentId, int documentTypeId, int version);

    ProjectFile GetProjectFile(int documentID, int documentTypeID, int version);

    DocumentVersion GetDocumentVersion(int documentID, DocumentType documentTypeID, int version);

    IEnumerable<DocumentVersion> GetDocumentVersionInformation(IEnumerable<int> documentIds, int documentTypeId);

    string GetQuickGridScript(int documentID, DocumentType documentTypeID);

    List<DocumentVersion> GetDocumentVersions(int documentId, int documentTypeId);

    Template GetTemplateFile(int templateID, Stream stream);

    /// <summary>
    /// Takes new content as a Stream, unlike the byte array that IRelatedDocumentsService uses for
    /// the same operation.
    /// </summary>
    void UpdateDocumentVersionData(DocumentVersion document, Stream documentStream);
  }
}
