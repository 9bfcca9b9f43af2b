/*
 * Declares one service-level lookup that returns download information for a document.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.FileStore
{
  using Brametix.Welvator.Models.Domain.Entities.FileStore;
  using Brametix.Welvator.Models.Domain.Enums;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Global.Utilities.IDs;

  public interface IMobileFileStoreService : IMsd
  {
    /// <summary>
    /// The document is named by ElvabexID and DocumentType, and the version may be null.
    /// </summary>
    FileDownloadInfo GetDocument(ElvabexID documentID, DocumentType type, int? version);
  }
}
