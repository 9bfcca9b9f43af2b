/*
 * Project warning codes where combined states get their own values, not bitwise sums of the single
 * states.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
	public enum ProjectWarningStatus
	{
		InTrouble = 1,
		Warning = 2,
		Ready = 4,
		InTroubleAndUnmetPreviousGateCondition = 5,
		WarningAndUnmetPreviousGateCondition = 6,
		UnmetPreviousGateCondition = 7,
		ReadyAndUnmetPreviousGateCondition = 8
	}
}
