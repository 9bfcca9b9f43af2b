/*
 * Holds one serialized data item with an integer ID, two names, a rank and a string-to-string map
 * of extra values; ExtraValues starts null and nothing here fills it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    [DataContract]
    public class DomainDataItem : EntityBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string ApplicationName { get; set; }

        [DataMember]
        public int Rank { get; set; }

        /// <summary>
        /// Includes things like Order and IsDefault values, found in DataGrid.modeller
        /// </summary>
        [DataMember]
        public IDictionary<string, string> ExtraValues { get; set; }
    }
}
