using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.Interfaces.Queries
{
    /// <summary>
    /// Defines methods that are intended to be exposed by SQLParser instances.
    /// </summary>
    public interface ISQLParser : IUnknown
    {
        /// <summary>
        /// Determines if the Project View exists within the statement or not.
        /// </summary>
        /// <param name="commandText">Statement to parse.</param>
        /// <returns>True/False</returns>
        bool HasProjectView(string commandText);
    }
}
