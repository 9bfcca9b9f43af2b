using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// The VM Controller for various uses of the "Related Projects Dialog".
    /// </summary>
    public interface IRelatedProjectsController : IUnknown
    {
        /// <summary>
        /// Gets all project and idea classes.
        /// </summary>
        /// <returns>All project and idea classes.</returns>
        IEnumerable<ElvabexClass> GetClasses();
    }
}
