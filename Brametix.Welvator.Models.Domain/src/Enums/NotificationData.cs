namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// An enum of the type of subject matter that generated a notification event.
    /// </summary>
    public enum NotificationData
    {
        /// <summary>
        /// The values run implicitly from 1 to 19. WorkflowHistory is set to 21, so 20 is not used.
        /// </summary>
        Project = 1,
        User,
        Phase,
        Deliverable,
        Misc1,
        Misc2,
        AccessNode,
        ProcessModel,
        Version,
        Review,
        Reviewer,
        PMDeliverable,
        Activity,
        Discussion,
        Post,
        Status,
        HistoryEvent,
        ProjectTask,
        WorkflowStep,
        WorkflowHistory = 21
    }
}
