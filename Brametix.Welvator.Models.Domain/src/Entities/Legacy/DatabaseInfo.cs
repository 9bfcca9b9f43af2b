using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Entity used to capture Welvator Database Version meta data
    /// </summary>
    [DataContract(Namespace = "http://brametix.com/Elvabex/Services/"),]
    public class DatabaseInfo : EntityBase
    {
        #region properties

        /// <summary>
        /// Get/Set the name of the value
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Get/Set the value
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        #endregion
    }
}
