using Brametix.Global.Factories.Interfaces;

namespace Brametix.Global.Models.Domain.Interfaces.Resources
{
    /// <summary>
    /// Defines an object that can provide localized resource strings and localized error message strings.
    /// </summary>
    public interface IResourceProvider : IUnknown
    {
        /// <summary>
        /// Gets the specified localized resource string.
        /// </summary>
        /// <param name="key">Resource string key.</param>
        /// <returns>The value of the specified resource string.</returns>
        string GetResourceString(string key);

        /// <summary>
        /// Gets the specified localized error message string.
        /// </summary>
        /// <param name="key">Error message string key.</param>
        /// <returns>The value of the specified error message string.</returns>
        string GetErrorString(string key);

        /// <summary>
        /// Gets the specified localized database error message string.
        /// </summary>
        /// <param name="code">Error code.</param>
        /// <returns>The value of the specified error message string.</returns>
        string GetDatabaseErrorString(int code);
    }
}
