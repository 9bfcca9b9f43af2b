/*
 * Genetic optimizer setting keys, numbered 1 to 4 in declared order, exposed as data-contract
 * members.
 */
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Enums.Optimizer
{
	[DataContract]
	public enum OptimizerParameter
	{
		[EnumMember]
		GeneticNumberOfGenerations = 1,
		[EnumMember]
		GeneticPopulationSize,
		[EnumMember]
		GeneticNumberOfProjects,
		[EnumMember]
		GeneticMutationRate
	}
}
