using System.Collections.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Interfaces.Configuration
{
    /// <summary>
    /// The data layer takes no filter, so all global links come back and any narrowing happens
    /// above this call.
    /// </summary>
    public interface IMobileConfigurationDal : IDal, IUnknown
    {        
        /// <summary>
        /// Gets all "Global" links for the system
        /// </summary>
        IEnumerable<MobileLink> GetGlobalLinks();
    }
}
