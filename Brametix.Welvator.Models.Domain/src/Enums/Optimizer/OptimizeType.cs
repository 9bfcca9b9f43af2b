/*
 * Optimization direction: Minimize is 0, Maximize 1; serializable and data-contract marked.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Enums.Optimizer
{
	[Serializable]
	[DataContract]
	public enum OptimizeType
	{
		[EnumMember]
		Minimize = 0,
		[EnumMember]
		Maximize = 1
	}
}
