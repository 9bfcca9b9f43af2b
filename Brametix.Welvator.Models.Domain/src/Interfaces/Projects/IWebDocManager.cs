using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects {
    /// <summary>
    /// Defines methods that are intended to be exposed by WebDocManager instances.
    /// </summary>
    public interface IWebDocManager : IMsd {
        /// <summary>
        /// Get a web doc.
        /// </summary>
        /// <param name="webDocId">The id of the webdoc.</param>
        /// <returns>A webdoc.</returns>
        WebDoc GetWebDoc(int webDocId);

        /// <summary>
        /// Get relevant data from a list of web docs.
        /// </summary>
        /// <param name="webDocIds">List of web doc ids whose derived data is needed.</param>
        /// <returns>A list of web docs with all the derived data.</returns>
        IEnumerable<WebDoc> GetWebDocs(IEnumerable<int> webDocIds);
    }
}
