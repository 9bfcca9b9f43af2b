using System;
using System.Collections.Generic;
using System.Globalization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.Serialization;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.SqlResources
{
    /// <summary>
    /// Provides access to the contents of language tables.
    /// </summary>
    public interface ISqlResourcesController : IUnknown
    {
        /// <summary>
        /// Gets a Domain Data by Domain Data Name
        /// </summary>
        /// <param name="domainDataName">Name of the Domain Data to retrieve</param>
        /// <returns>Domain Data</returns>
        DomainDataItem[] GetDomainData(string domainDataName);

        /// <summary>
        /// Gets the list of all available languages.
        /// </summary>
        /// <returns></returns>
        List<Language> GetLanguages();

        /// <summary>
        /// Gets the object corresponding to the specified key or null if the key is not found in the current culture's resources.
        /// </summary>
        /// <param name="resourceKey">Key to retrieve the value for.</param>
        /// <returns>Object retrieved from the resource set with current culture.</returns>
        object GetObject(string resourceKey);

        /// <summary>
        /// Gets the object corresponding to the specified key or null if the key is not found in the current culture's resources.
        /// </summary>
        /// <param name="culture">Culture to retrieve resource set for.</param>
        /// <param name="resourceKey">Key to retrieve the value for.</param>
        /// <returns>Object retrieved from the resource set with current culture.</returns>
        object GetObject(CultureInfo culture, string resourceKey);

        /// <summary>
        /// Gets the value of the string from the resource set with the specified culture.
        /// </summary>
        /// <param name="culture">Culture to retrieve resource set for.</param>
        /// <param name="resourceKey">Key to retrieve corresponding value of.</param>
        /// <returns>String retrieved from the resource set with the specified culture.</returns>
        string GetResourceByCultureAndKey(CultureInfo culture, string resourceKey);

        /// <summary>
        /// Gets the localizations for all cultures.
        /// </summary>
        /// <returns>Localizations for all cultures.</returns>
        CSerializableDictionary<string, CSerializableDictionary<string, string>> GetResourcesForAllCultures(bool addToCache);

        /// <summary>
        /// Gets the resources for the specified culture.
        /// </summary>
        /// <param name="culture">Cujlture to retrieve resource set for.</param>
        /// <returns>Localizations for the specified culture.</returns>
        CSerializableDictionary<string, string> GetResourcesForCulture(CultureInfo culture);        

        /// <summary>
        /// Updates the localizations in the database.
        /// </summary>
        /// <param name="changedStrings">List of modified string localizations.</param>
        void UpdateResources(List<ResourceString> changedStrings);
    }
}
