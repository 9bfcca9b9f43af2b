using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// The sort direction of a search expression.
    /// No explicit values are given, so Ascending is 0 and Descending is 1.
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
