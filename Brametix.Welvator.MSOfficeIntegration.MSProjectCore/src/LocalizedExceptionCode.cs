namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Identifies the type of exception.
    /// </summary>
    public enum LocalizedExceptionCode
    {
        /// <summary>
        /// The activity doesn't exist within Welvator.
        /// </summary>
        ActivityNonExistent,

        /// <summary>
        /// The deliverable doesn't exist within Welvator.
        /// </summary>
        DeliverableNonExistent,

        /// <summary>
        /// The project within Welvator is closed.
        /// </summary>
        ProjectIsClosed,

        /// <summary>
        /// The stage within Welvator is locked.
        /// </summary>
        StageIsLocked,

        /// <summary>
        /// The user account doesn't exist within Welvator.
        /// </summary>
        InvalidUser,

        /// <summary>
        /// The user has invalid roles within Welvator.
        /// </summary>
        InvalidUserRoles,

        /// <summary>
        /// The user is sharing this deliverable.
        /// </summary>
        NotDocumentOwner,

        /// <summary>
        /// The Project Integration is not enabled.
        /// </summary>
        ProjectIntegrationNotEnabled,

        /// <summary>
        /// The Timeout Exception.
        /// </summary>
        TimeoutException,

        /// <summary>
        /// The Unhandled Fault Exception.
        /// </summary>
        UnhandledFaultException,

        /// <summary>
        /// The Communication Exception.
        /// </summary>
        CommunicationException,

        /// <summary>
        /// The InvalidURL Exception.
        /// </summary>
        InvalidURL,
        
        /// <summary>
        /// Error raised if attempt to associated invalid stage or gate to deliverable summary task.
        /// </summary>
        InvalidSummaryTask,

        /// <summary>
        /// Database deadlock error
        /// </summary>
        DeadlockError,
    }
}
