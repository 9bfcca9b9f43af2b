/*
 * Returns the configurable grid definition for one page, looked up by a string page key.
 */
using Brametix.Welvator.Models.Domain.Entities.ConfigurableGrids;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces
{
    public interface IConfigurableGridsController : IUnknown
    {
        ConfigurableGrid GetGrid(string pageKey);
    }
}
