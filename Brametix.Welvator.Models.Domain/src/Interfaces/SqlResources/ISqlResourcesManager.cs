#region Using Directives

using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic;
using System.Collections.Generic; using Utilities = Brametix.Global.Utilities;
using System.Globalization;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.SqlResources
{
    /// <summary>
    /// Defines the API for the SqlResourcesManager MSD.
    /// </summary>
    public interface ISqlResourcesManager : IMsd
    {
        /// <summary>
        /// Same lookup as the data-access layer, one string per culture and key.
        /// </summary>
        String GetResourceByCultureAndKey(CultureInfo culture, String resourceKey);
        
        /// <summary>
        /// Nested dictionaries: culture outside, resource key to text inside.
        /// </summary>
        Utilities.Serialization.CSerializableDictionary<String, Utilities.Serialization.CSerializableDictionary<String, String>> GetResourcesForAllCultures();
        
        /// <summary>
        /// Returns the resource key to text map for one culture.
        /// </summary>
        Utilities.Serialization.CSerializableDictionary<String, String> GetResourcesForCulture(CultureInfo culture);
        
        /// <summary>
        /// Takes only the changed strings, as in the data-access contract.
        /// </summary>
        void UpdateResources(List<ResourceString> changedStrings);

        /// <summary>
        /// Retrieves the domain data associated with the specified domain data name.
        /// </summary>
        /// <param name="domainDataName">A name which specifies the domain data to be retrieved.</param>
        /// <returns>The domain data for the specified name.</returns>
        DomainDataItem[] GetDomainData(String domainDataName);
    }
}
