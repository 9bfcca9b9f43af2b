using Brametix.Global.Factories.Interfaces;

namespace Brametix.Global.Models.Domain.Interfaces.Msd
{
    /// <summary>
    /// Implementations carry connection choices: a scenario ID, where null means no scenario is
    /// chosen, and a database name.
    /// </summary>
    public interface IDal : IUnknown
    {
        /// <summary>
        /// Gets or sets identifier of the MSD scenario to use
        /// </summary>
        int? ScenarioId { get; set; }

        /// <summary>
        /// Gets or sets database name to use
        /// </summary>
        string DatabaseName { get; set; }
    }
}
