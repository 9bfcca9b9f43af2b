using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// No explicit values are given, so Ascending is 0 and Descending is 1.
    /// </summary>
    [DataContract]
    public enum DocumentSearchSortDirection
    {
        [EnumMember]
        Ascending,
        [EnumMember]
        Descending
    }
}
