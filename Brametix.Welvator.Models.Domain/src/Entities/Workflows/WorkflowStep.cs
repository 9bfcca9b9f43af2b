/*
 * One workflow step with a display name, a system name and an Order position.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Workflows
{
    public class WorkflowStep : EntityBase
    {
        #region Properties
        public int Id { get; set; }

        public string Name { get; set; }

        public string SystemName { get; set; }

        public int Order { get; set; }
        #endregion
    }
}
