/*
 * Declares the MSD service contract for localized resource strings. Its four members match
 * ISqlResourcesDal and ISqlResourcesManager, without the manager's GetDomainData.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities.Configuration;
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
    /// Performs SqlResources domain model MSD operations.
    /// </summary>
    public interface ISqlResourcesService : IMsd
    {
        /// <summary>
        /// Returns one String for a CultureInfo and key pair.
        /// </summary>
        String GetResourceByCultureAndKey(CultureInfo culture, String resourceKey);
        
        /// <summary>
        /// Nested CSerializableDictionary: outer String keys, each mapping to an inner
        /// String-to-String dictionary.
        /// </summary>
        Utilities.Serialization.CSerializableDictionary<String, Utilities.Serialization.CSerializableDictionary<String, String>> GetResourcesForAllCultures();

        /// <summary>
        /// Returns one culture's inner dictionary, shaped like a value in the all-cultures result.
        /// </summary>
        Utilities.Serialization.CSerializableDictionary<String, String> GetResourcesForCulture(CultureInfo culture);
        
        /// <summary>
        /// Receives a List of ResourceString changes.
        /// </summary>
        void UpdateResources(List<ResourceString> changedStrings);
    }
}
