using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.ViewModels.Configuration;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Configuration
{
    /// <summary>
    /// Controller for localized resource strings, keyed by culture code. GetResourceStrings returns
    /// one language version. GetLanguagesForCreate lists only the languages that can still be
    /// added, and its codes are the values to pass to AddLanguage.
    /// </summary>
    public interface IResourceStringController : IUnknown
    {
        /// <summary>
        /// Gets view model of resource strings
        /// </summary>
        /// <param name="cultureCode">Culture code which indicate language version of resource string</param>
        ResourceStringsViewModel GetResourceStrings(string cultureCode);

        /// <summary>
        /// Update list of ResourceString
        /// </summary>
        /// <param name="resourceStrings">List of ResourceString</param>
        void UpdateResourceStrings(List<ResourceString> resourceStrings);

        /// <summary>
        /// Add new language
        /// </summary>
        /// <param name="cultureCode">Culture code</param>
        void AddLanguage(string cultureCode);

        /// <summary>
        /// Get list of languages which can be added
        /// </summary>
        List<Language> GetLanguagesForCreate();
    }
}
