namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    ///   The AssignmentType of an assignment provides a mechanism to determine if the
    ///   assignment is for a Deliverable, an Activity or a Task
    /// </summary>
    public enum AssignmentType
    {
        /// <summary>
        /// Starts at 1, so 0 is not a named member.
        /// </summary>
        Deliverable = 1,
        Activity = 2,
        Task = 3
    }
}
