namespace Brametix.Welvator.Models.Domain.Interfaces.FileStore
{
    using System.Collections.Generic;
    using System.IO;
    using Brametix.Welvator.Models.Domain.Entities.FileStore;
    using Brametix.Welvator.Models.Domain.Entities.Templates;
    using Brametix.Welvator.Models.Domain.Enums;
    using Brametix.Global.Factories.Interfaces;
    using Brametix.Global.Models.Domain.Interfaces.Msd;
    using Brametix.Global.Utilities.IDs;

    /// <summary>
    /// MSD interface for FileStoreMSD
    /// </summary>
    public interface IFileStoreMSDBase : IMsd, IUnknown, IDal
    {
        /// <summary>
        /// Gets the document version.
        /// </summary>
        /// <returns>DocumentVersion containing the result</returns>
        DocumentVersion GetDocumentVersion(int documentID, DocumentType documentTypeID, int version);

        /// <summary>
        /// Gets the document version information.
        /// </summary>
        /// <param name="documentIds">The document ids.</param>
        /// <param name="documentTypeId">The document type id.</param>
        /// <returns>
        /// An enumentable list of DocumentVersions
        /// </returns>
        IEnumerable<DocumentVersion> GetDocumentVersionInformation(IEnumerable<int> documentIds, int documentTypeId);

        /// <summary>
        /// Gets the quick grid script for the document.
        /// </summary>
        /// <param name="documentID">The document id.</param>
        /// <param name="documentTypeID">The document type id.</param>
        /// <returns>The script</returns>
        string GetQuickGridScript(int documentID, DocumentType documentTypeID);

        /// <summary>
        /// Gets a list of DocumentVersions that are asociated with the specified DocumentVersionID
        /// </summary>
        /// <param name="relatedFileID">Document version id of the object to retrieve associations for</param>
        /// <returns>List of document versions</returns>
        List<DocumentVersion> GetRelatedDocVersions(ElvabexID relatedFileID);

        /// <summary>
        /// Gets the template file.
        /// </summary>
        /// <returns>The Template</returns>
        Template GetTemplateFile(int templateID, Stream stream);
    }

    /// <summary>
    /// MSD interface for MobileFileStoreMSD
    /// </summary>
    public interface IMobileFileStoreMSD : IMsd, IUnknown, IDal
    {
        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <param name="type">The type.</param>
        /// <param name="version">The version.</param>
        /// <returns></returns>
        FileDownloadInfo GetDocument(ElvabexID documentID, DocumentType type, int? version);
    }
}
