using Brametix.Welvator.Models.Domain.Exceptions;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Server errors the add-in tells apart, as the LocalizedError they arrive with.
    /// </summary>
    internal static class WelvatorErrorCode
    {
        /// <summary>
        /// The user is not the owner of the plan's deliverable or activity (the older add-in tested
        /// NotDocumentOwner here).
        /// </summary>
        internal const LocalizedError InvalidOwner = LocalizedError.NotDocumentOwner;
    }
}
