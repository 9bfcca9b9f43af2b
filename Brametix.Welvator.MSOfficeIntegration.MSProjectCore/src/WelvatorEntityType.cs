namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Types of entities within external MS Project.
    /// </summary>
    internal enum WelvatorEntityType
    {
        /// <summary>
        /// Stage task
        /// </summary>
        Stage,

        /// <summary>
        /// Gate task
        /// </summary>
        Gate,

        /// <summary>
        /// Deliverable task
        /// </summary>
        Deliverable,

        /// <summary>
        /// Activity task
        /// </summary>
        Activity,

        /// <summary>
        /// External task, which is not associated with Welvator
        /// </summary>
        NonWelvatorTask,

        /// <summary>
        /// Deliverable Summary Task
        /// </summary>
        DeliverableSummary,

        /// <summary>
        /// Non-determinable entity type
        /// </summary>
        NonDeterminable
    }
}
