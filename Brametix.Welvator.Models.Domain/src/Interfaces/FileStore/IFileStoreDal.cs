/*
 * Declares the data-access contract for the file store. It adds and reads document versions by
 * document ID, type and version number, reads templates and project files, returns a quick grid
 * script, and rewrites a version's content from a stream.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.FileStore
{
  using System.Collections.Generic;
  using System.IO;
  using Brametix.Welvator.Models.Domain.Entities.FileStore;
  using Brametix.Welvator.Models.Domain.Entities.Templates;
  using Brametix.Welvator.Models.Domain.Enums;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  public interface IFileStoreDal : IDal
  {
    void AddDocumentVersion(DocumentVersion version);

    List<DocumentVersion> GetDocumentVersions(int documentId, int documentTypeId);

    /// <summary>
    /// The caller supplies the Stream alongside the template ID.
    /// </summary>
    Template GetTemplateFile(int templateID, Stream stream);

    ProjectFile GetProjectFile(int documentID, int documentTypeID, int version);

    /// <summary>
    /// The document type is an int in GetProjectFile and GetDocumentVersions but the DocumentType
    /// enum here.
    /// </summary>
    DocumentVersion GetDocumentVersion(int documentID, DocumentType documentTypeID, int version);
    
    IEnumerable<DocumentVersion> GetDocumentVersionInformation(IEnumerable<int> documentIds, int documentTypeId);

    string GetQuickGridScript(int documentID, DocumentType documentTypeID);

    void UpdateDocumentVersionData(DocumentVersion document, Stream documentStream);
  }
}
