using Brametix.Welvator.Models.Domain.Entities.Optimizer;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.Interfaces.Optimizer
{
    /// <summary>
    /// Encapsulates the host process for portfolio optimization
    /// </summary>
    public interface IOptimizerController : IUnknown
    {
        /// <summary>
        /// Execute the portfolio optimizer input observable and return the result
        /// </summary>
        /// <param name="request">All the information necessary to execute the optimizer</param>
        /// <returns>The optimized result</returns>
        OptimizerResponse Optimize(OptimizerRequest request);

        /// <summary>
        /// Cancel a running optimizer job
        /// </summary>
        /// <param name="optimizerID">Unique (in context of this application) identifier for the job</param>
        /// <returns>The result of the job at the time it was cancelled</returns>
        OptimizerResponse CancelOptimization(int optimizerID);

        /// <summary>
        /// Check the optimizer job for status
        /// </summary>
        /// <param name="optimizerID">Unique (in context of this application) identifier for the job</param>
        /// <returns>Either status of job, or the result if it's done</returns>
        OptimizerResponse CheckOptimization(int optimizerID);
    }
}
