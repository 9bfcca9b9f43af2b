namespace Brametix.Welvator.Models.Domain.Entities.Workflows
{
    /// <summary>
    /// The states in which a workflow action is still open (WorkflowAction.StateFlags values):
    /// not started yet, or in review.
    /// </summary>
    public enum WorkflowActionState
    {
        Pending = (int)WorkflowAction.StateFlags.NotStarted,
        NeedMoreInformation = (int)WorkflowAction.StateFlags.InReview
    }
}
