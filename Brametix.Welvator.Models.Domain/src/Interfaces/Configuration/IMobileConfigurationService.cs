using System.Collections.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Interfaces.Configuration
{
    /// <summary>
    /// Unlike the data layer, this applies apcOnly and a set of protocols as filters. The value of
    /// apcOnly is always chosen by the caller, since the signature gives it no default.
    /// </summary>
    public interface IMobileConfigurationService : IMsd, IUnknown
    {    
        /// <summary>
        /// Gets all "Global" links for the system
        /// </summary>
        /// <param name="apcOnly">Only show links that are flagged as available through the APC - defaults to true</param>
        IEnumerable<MobileLink> GetGlobalLinks(bool apcOnly, IEnumerable<string> protocols);
    }
}
