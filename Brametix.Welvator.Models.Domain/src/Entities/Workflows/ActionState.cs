namespace Brametix.Welvator.Models.Domain.Entities.Workflows
{
    /// <summary>
    /// WorkflowAction.ActionState codes compared as ints.
    /// </summary>
    public static class ActionState
    {
        /// <summary>
        /// The action is under review (WorkflowAction.StateFlags.InReview).
        /// </summary>
        public const int Active = (int)WorkflowAction.StateFlags.InReview;
    }
}
