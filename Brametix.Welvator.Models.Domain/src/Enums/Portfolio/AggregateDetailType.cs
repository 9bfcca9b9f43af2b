/*
 * Detail levels: None is -2, NoDemands -1, then Low 0, Medium 1, High 2.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	[Serializable]
	public enum AggregateDetailType
	{
		None = -2,
		NoDemands = -1,
		Low,
		Medium,
		High
	}
}
