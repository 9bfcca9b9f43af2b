using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ConfigurableGrids
{
    /// <summary>
    /// The grid configured for a page.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ConfigurableGrid
    {
    }
}
