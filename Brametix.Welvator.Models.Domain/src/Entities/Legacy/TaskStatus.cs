/*
 * Lists task status codes from zero to seven; zero, NotUpdated, is what an unset status field
 * holds by default.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    public enum TaskStatus
    {
        NotUpdated = 0,
        Completed = 1,
        InProgress = 2,
        NotStarted = 3,
        InTrouble = 4,
        NotRequired = 5,
        RoutedForApproval = 6,
        WorkflowInProgress = 7
    }
}
