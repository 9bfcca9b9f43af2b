using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Categories
{
    /// <summary>
    /// Represents a user select structure valid throughout
    /// Preferential Configuration.
    /// </summary>
    [Serializable, DataContract]
    public class Category : EntityBase
    {
        /// <summary>
        /// Primary Key ID for the category within Brametix.
        /// </summary>
        [DataMember]
        public int? ID { get; set; }
        /// <summary>
        /// Name of the category as represented to the user.
        /// </summary>
        [DataMember]
        public string Name { get; set; }
    }
}
