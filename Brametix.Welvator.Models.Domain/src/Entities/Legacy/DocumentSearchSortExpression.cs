/*
 * Document search sort keys; as data contract enum members they travel by member name.
 */
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    [DataContract]
    public enum DocumentSearchSortExpression
    {
        [EnumMember]
        Project,
        [EnumMember]
        Author,
        [EnumMember]
        Title
    }
}
