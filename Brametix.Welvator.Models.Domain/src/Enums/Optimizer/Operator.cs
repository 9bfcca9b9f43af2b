/*
 * Optimizer aggregation operators: Sum is 1, Average 2, both data-contract members.
 */
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Enums.Optimizer
{
	[DataContract]
	public enum Operator
	{
		[EnumMember]
		Sum = 1,
		[EnumMember]
		Average
	}
}
