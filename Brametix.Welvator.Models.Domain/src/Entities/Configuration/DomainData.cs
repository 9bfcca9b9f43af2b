/*
 * Adds a nullable ID and Rank and a resource key to the names that NamedEntity supplies.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
    [Serializable]
    public class DomainData : NamedEntity
    {
        #region Properties
        public int? ID { get; set; }
        public int? Rank { get; set; }
        public String ResourceKey { get; set; }
        #endregion
    }
}
