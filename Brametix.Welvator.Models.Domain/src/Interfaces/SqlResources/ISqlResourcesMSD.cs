using System.Collections.Generic;
using System.Globalization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.Serialization;

namespace Brametix.Welvator.Models.Domain.Interfaces.SqlResources
{
    /// <summary>
    /// This model section provides all of the data access for the database access logic.
    /// </summary>
    public interface ISqlResourcesMSD : IMsd
    {

        /// <summary>
        /// Gets a string for a key and CultureInfo
        /// </summary>
        /// <param name="culture">
        /// CultureInfo to look up the resources for
        /// </param>
        /// <param name="resourceKey">
        /// Key to find
        /// </param>
        /// <returns>
        /// A string representing the found value.
        /// null if not found.
        /// </returns>
        string GetResourceByCultureAndKey(
            CultureInfo culture,
            string resourceKey
        );

        /// <summary>
        /// Gets all SqlResources. Does not go to the DB if possible, instead returns
        /// a cached version of the strings.
        /// </summary>
        /// <returns>
        /// All resource strings, indexed by culture info
        /// </returns>
        CSerializableDictionary<string, CSerializableDictionary<string, string>> GetResourcesForAllCultures();

        /// <summary>
        /// Gets Resources for a CultureInfo. Does not go to the DB if possible, instead returns
        /// a cached version of the strings.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo to look up the resources for
        /// </param>
        /// <returns>
        /// Resource Wrapper, might be empty if none were found
        /// </returns>
        CSerializableDictionary<string, string> GetResourcesForCulture(
            CultureInfo culture
        );

        /// <summary>
        /// Applies the updates to strings in SQL
        /// </summary>
        /// <param name="changedStrings">List of strings to update.</param>
        void UpdateResources(List<ResourceString> changedStrings);
    }
}
