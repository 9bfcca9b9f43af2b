/*
 * Adds two nested reference tables, a config one and a data one, to a reference table, all
 * serialized through data contracts.
 */
using System.Runtime.Serialization;
using Brametix.Global.Utilities.SqlDatabase;
using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Global.Utilities.IDs;
using System.Data.SqlTypes;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    [DataContract]
    public class ResourceDemandsReferenceTable : ReferenceTable
    {
        [DataMember]
        public ReferenceTable ConfigReferenceTable { get; set; }

        [DataMember]
        public ReferenceTable DataReferenceTable { get; set; }
    }
}
