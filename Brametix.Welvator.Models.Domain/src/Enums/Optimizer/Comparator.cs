/*
 * Optimizer comparison kinds, numbered 1 to 4, each serialized as a data-contract member.
 */
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Enums.Optimizer
{
	[DataContract]
	public enum Comparator
	{
		[EnumMember]
		GreaterThan = 1,
		[EnumMember]
		GreatThanOrEqualTo,
		[EnumMember]
		LessThan,
		[EnumMember]
		LessThanOrEqualTo
	}
}
