using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Documents
{
    /// <summary>
    /// Search criteria used to filter cnames when sourcing a document.
    /// </summary>
    [DataContract]
    public enum DocumentSearchCName
    {
        /// <summary>
        /// Default value.
        /// </summary>
        None,
        /// <summary>
        /// Searches for cnames with this owner as the search item.
        /// </summary>
        Owner
    }
}
