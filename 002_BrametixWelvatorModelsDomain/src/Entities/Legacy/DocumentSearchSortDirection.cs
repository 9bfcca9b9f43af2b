using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// The sort direction of a search expression.
    /// </summary>
    [DataContract]
    public enum DocumentSearchSortDirection
    {
        /// <summary>
        /// Ascending sorting
        /// </summary>
        [EnumMember]
        Ascending,
        /// <summary>
        /// Descending sorting
        /// </summary>
        [EnumMember]
        Descending
    }
}
