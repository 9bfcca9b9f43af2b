namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Server status codes of an assignment that the task-change guard tests for. The values are
    /// those of the fixed status codes (see MSProjectSession.LoadStatusCodes) and of the older
    /// add-in's literals.
    /// </summary>
    internal enum AssignmentStatusCode
    {
        /// <summary>
        /// Completed
        /// </summary>
        Completed = 1,

        /// <summary>
        /// Not Required
        /// </summary>
        NotRequired = 5,

        /// <summary>
        /// Routed for completion approval
        /// </summary>
        RoutedForCompletionApproval = 6,

        /// <summary>
        /// Routed for stage gate approval
        /// </summary>
        RoutedForStageGateApproval = 7
    }
}
