using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;
using System.Collections.Generic;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin
{
    /// <summary>
    /// Returns strings for use in the add-in: the server's override when one was loaded, otherwise the add-in's own
    /// Default resources.
    /// </summary>
    public class AddinResourceManager : IAddinResourceManager
    {
        /// <summary>
        /// Overriden resource strings.
        /// </summary>
        Dictionary<string, string> _resourceOverrides;

        public AddinResourceManager()
        {
            _resourceOverrides = new Dictionary<string, string>();
        }

        /// <summary>
        /// True once the server's resource strings have been loaded (AddinModule.LoadResourcesFromServer).
        /// </summary>
        public bool ServerResourceCallMade { get; set; }

        public string GetString(string key)
        {
            if (_resourceOverrides.ContainsKey(key))
            {
                return _resourceOverrides[key];
            }
            return Default.ResourceManager.GetString(key);
        }

        public void SetResourceOverride(string key, string value)
        {
            _resourceOverrides[key] = value;
        }
    }
}
