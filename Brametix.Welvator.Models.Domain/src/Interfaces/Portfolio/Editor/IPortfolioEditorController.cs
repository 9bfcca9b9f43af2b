using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Entities.Scenarios;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.Interfaces.Portfolio.Editor
{
    /// <summary>
    /// Defines an interface for a the portfolio editor controller.
    /// </summary>
    public interface IPortfolioEditorController : IUnknown
    {
        /// <summary>
        /// Processes a request and returns a response.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        ScenarioResponse Execute(ScenarioRequest request);
    }
}
