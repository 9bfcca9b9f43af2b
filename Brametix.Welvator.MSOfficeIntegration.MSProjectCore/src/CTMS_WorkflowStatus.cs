namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Workflow status of a deliverable without a workflow of its own. The older add-in tested the
    /// in-progress state (WorkflowStates.Started = 1) at the same place, so that value is used.
    /// </summary>
    internal enum CTMS_WorkflowStatus
    {
        /// <summary>
        /// Not applicable: the deliverable's completion is not set by hand
        /// </summary>
        cwfNotApplicable = 1
    }
}
