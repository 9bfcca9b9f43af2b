/*
 * Declares the data-access contract for localized resource strings, extending IDal. Callers can
 * read one string by culture and key, one culture's key/value dictionary, or every culture as a
 * dictionary of dictionaries, and can write a list of changed strings.
 */
#region Using Directives

using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic;
using System.Collections.Generic; using Utilities = Brametix.Global.Utilities;
using System.Globalization;
using System.Web;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.SqlResources
{
    public interface ISqlResourcesDal : Global.Models.Domain.Interfaces.Msd.IDal
    {
        /// <summary>
        /// Takes a CultureInfo and a key and returns a single String.
        /// </summary>
        String GetResourceByCultureAndKey(CultureInfo culture, String resourceKey);
        /// <summary>
        /// The outer dictionary has String keys and inner String-to-String dictionaries. Both are
        /// CSerializableDictionary, so the result uses that serializable type.
        /// </summary>
        Utilities.Serialization.CSerializableDictionary<String, Utilities.Serialization.CSerializableDictionary<String, String>> GetResourcesForAllCultures();
        /// <summary>
        /// Returns one inner dictionary of the same shape as the values in
        /// GetResourcesForAllCultures.
        /// </summary>
        Utilities.Serialization.CSerializableDictionary<String, String> GetResourcesForCulture(CultureInfo culture);
        /// <summary>
        /// Takes only the changed ResourceString entries, not a full culture set.
        /// </summary>
        void UpdateResources(List<ResourceString> changedStrings);
    }
}
