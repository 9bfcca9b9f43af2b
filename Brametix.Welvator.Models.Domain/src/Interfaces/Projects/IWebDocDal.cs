using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects {
    /// <summary>
    /// Defines methods that are intended to be exposed by WebDocDal instances.
    /// </summary>
    public interface IWebDocDal : IDal {
        /// <summary>
        /// Get relevant data from a list of web docs.
        /// </summary>
        /// <param name="webDocIds">List of web doc ids whose derived data is needed.</param>
        /// <returns>A list of web docs with all the derived data.</returns>
        IEnumerable<WebDoc> GetWebDocs(IEnumerable<int> webDocIds);
    }
}
