using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    /// <summary>
    /// A column of a reference table. ReferenceTable.AddReferenceTableColumn fills in a missing
    /// system name and index and links the column to its table.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReferenceTableColumn
    {
        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int ColumnIndex { get; set; }

        [DataMember]
        public int? ReferenceTableID { get; set; }

        /// <summary>
        /// The owning table; not serialized, since the table serializes its columns.
        /// </summary>
        public ReferenceTable Table { get; set; }
    }
}
