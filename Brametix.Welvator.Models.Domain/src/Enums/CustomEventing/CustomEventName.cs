using Brametix.Welvator.Models.Domain.Attributes.CustomEventing;
using Brametix.Welvator.Models.Domain.Interfaces.CustomEventing;

namespace Brametix.Welvator.Models.Domain.Enums.CustomEventing
{
    /// <summary>
    /// Definition of Custom Event Names that can be registered into Eventing
    /// </summary>
    public enum CustomEventName
    {
        /// <summary>
        /// Raised when a document refreshed has been initiated, but before data count verification or values have been set on the document.
        /// </summary>
        [CustomEventInterface(typeof(IDocumentRefresh), "BeforeRefresh")]
        BeforeDocumentRefresh,

        /// <summary>
        /// Raised when a document has been initiated, but before data count verification or values have been set on the document.
        /// </summary>
        [CustomEventInterface(typeof(IDocumentRefresh), "AfterRefresh")]
        AfterDocumentRefresh,

        /// <summary>
        /// Raised when a document save has been initiated, but before anything has been saved.
        /// </summary>
        [CustomEventInterface(typeof(IDocumentSave), "BeforeSave")]
        BeforeDocumentSave,

        /// <summary>
        /// Raised when a document save has been initiated, after it has been saved.
        /// </summary>
        [CustomEventInterface(typeof(IDocumentSave), "AfterSave")]
        AfterDocumentSave,
    }
}
