using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// The controller for various uses of the "Set Gates Dialog" 
    /// </summary>
    public interface IGatesController : IUnknown
    {
        /// <summary>
        /// Gets all of the required data to set a project's past/current gate to the specified gate.
        /// </summary>
        /// <param name="projectID">ID of the project.</param>
        /// <param name="phaseID">ID of the gate to set project to.</param>
        /// <returns>GatesViewModel that contains all of the required data for SetGateDialog.</returns>
        GatesViewModel GetProjectGatesViewModel(int projectID, int phaseID);

        /// <summary>
        /// Updates the specified gate dates in the database.
        /// </summary>
        /// <param name="projectGate">Project Gate.</param>
        void UpdateProjectGate(int projectID, ProjectGate projectGate);

        /// <summary>
        /// Updates the Gate Keeper Decision
        /// </summary>
        /// <param name="projectID">Project's ID of the current Gate</param>
        /// <param name="phaseID">Current Gate ID</param>
        /// <param name="gateKeeperDecision">Gate Decision (stored in ProjectGate table)</param>
        /// <param name="gateKeeperID">User that made the decision</param>
        void UpdateProjectGateKeeperDecision(int projectID, int phaseID, int gateKeeperDecision, int gateKeeperID);
    }
}
