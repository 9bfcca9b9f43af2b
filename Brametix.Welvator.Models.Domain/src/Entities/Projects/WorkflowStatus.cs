namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Workflow status codes of a deliverable or activity; ProjectTask.IsWorkflowActive reads
    /// status 1 as active.
    /// </summary>
    public enum WorkflowStatus
    {
        Active = 1
    }
}
