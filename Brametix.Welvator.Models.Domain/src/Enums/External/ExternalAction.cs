/*
 * External actions around project creation and APO commits, numbered from 1.
 */
namespace Brametix.Welvator.Models.Domain.Enums.External
{
	public enum ExternalAction
	{
		BeforeProjectCreate = 1,
		APOCommitValidation,
		APOCommitValidateFinal,
		BeforeAPOCommit,
		AfterAPOCommit
	}
}
