using Brametix.Global.Factories.Interfaces;

namespace Brametix.Global.Models.Domain.Interfaces.Msd
{
    /// <summary>
    /// Base of the MSD contracts.
    /// </summary>
    public interface IMsd : IUnknown
    {
    }
}
