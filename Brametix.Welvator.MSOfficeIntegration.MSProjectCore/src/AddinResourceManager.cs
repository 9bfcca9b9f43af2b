using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;
using System.Collections.Generic;
using System.Text;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Returns strings for use in the add-in.
    /// It returns an overridden value when one is available, and otherwise directs to the core resource manager.
    /// </summary>
    public class AddinResourceManager : IAddinResourceManager
    {
        /// <summary>
        /// Overriden resource strings.
        /// </summary>
        Dictionary<string, string> _resourceOverrides;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddinResourceManager"/> class.
        /// </summary>
        public AddinResourceManager()
        {
            _resourceOverrides = new Dictionary<string, string>();
        }

        /// <summary>
        /// Obtain the string for the specific language.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public string GetString(string key)
        {
            // Overrides are checked first, and on a key miss the call falls back to the compiled
            // resources. An unknown key then returns null, and a null key throws.
            if (_resourceOverrides.ContainsKey(key))
            {
                return _resourceOverrides[key];
            }
            return Resources.ResourceManager.GetString(key);
        }

        /// <summary>
        /// Used to store any resource overrides that we need for our add-in.
        /// This is used for overriding resources that make up the default Welvator labels, tab names, etc.
        /// </summary>
        /// <param name="key">Welvator label key.</param>
        /// <param name="value">Welvator label value overridden.</param>
        public void SetResourceOverride(string key, string value)
        {
            // The indexer replaces an earlier override for the same key instead of throwing.
            _resourceOverrides[key] = value;
        }
    }
}
