using Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ResourcePlanning
{
    /// <summary>
    /// The VM Controller for the Resource Pools page
    /// </summary>
    public interface IResourcePoolsController : IUnknown
    {

        /// <summary>
        /// Gets the pool data.
        /// </summary>
        ResourcePoolsViewModel GetPoolData();

        /// <summary>
        /// Deletes the pool.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        void DeletePool(int poolID);

    }
}
