using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Errors;

namespace Brametix.Welvator.MSOfficeIntegration.Contracts.ViewModels
{
    /// <summary>
    /// A version of a deliverable or activity document as the server describes it to the Save Document dialog, and as the
    /// dialog sends it back to save the new version.
    /// </summary>
    public class DocumentViewModel : ErrorResponse
    {
        public int ProjectId { get; set; }

        public int DocumentId { get; set; }

        public DocumentType DocumentType { get; set; }

        /// <summary>1 = complete.</summary>
        public int StatusTypeId { get; set; }

        public string Filename { get; set; }

        public string Author { get; set; }

        public string VersionComments { get; set; }

        public string StatusNotes { get; set; }

        public string DeliverableName { get; set; }

        public string ActivityName { get; set; }

        public string ProjectName { get; set; }

        public bool Published { get; set; }

        public bool MarkedAsComplete { get; set; }

        public bool EnableMacros { get; set; }

        public bool RequestorCanAddVersion { get; set; }

        public bool RequestorCanPublishVersion { get; set; }

        public bool AutomaticallySetPublishCheckbox { get; set; }

        public bool CanMarkAsComplete { get; set; }
    }
}
