using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// The state of a site navigation part, kept as a user preference property value.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SiteNavigationPartState
    {
    }
}
