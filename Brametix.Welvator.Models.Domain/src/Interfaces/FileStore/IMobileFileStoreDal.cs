/*
 * Declares one data-access lookup that returns download information for a document.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.FileStore
{
  using Brametix.Welvator.Models.Domain.Entities.FileStore;
  using Brametix.Welvator.Models.Domain.Enums;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Global.Utilities.IDs;

  public interface IMobileFileStoreDal : IDal
  {
    /// <summary>
    /// version is nullable, so a caller may leave it out.
    /// </summary>
    FileDownloadInfo GetDocument(ElvabexID documentID, DocumentType type, int? version);
  }
}
