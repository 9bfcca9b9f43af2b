namespace Brametix.Welvator.Models.Domain.Helpers
{
    using Brametix.Welvator.Models.Domain.Entities.Projects;

    /// <summary>
    /// Permission checks that should really be on the <see cref="Workflow"/> related classes. If this code is migrated to a different domain model, the methods on this class 
    /// should be rolled into the model.
    /// </summary>
    public static class WorkflowSecurity
    {
        #region Methods

        /// <summary>
        /// Checks if the target workflow is in the active state.
        /// </summary>
        /// <param name="status">The target workflow status.</param>
        /// <returns>True, if workflow is in the active state; otherwise false.</returns>
        public static bool IsWorkflowActive(int status)
        {
            // Only the Active status counts. Every other status, including unknown values, is
            // treated as inactive.
            return status == (int)WorkflowStatus.Active;
        }

        #endregion
    }
}
