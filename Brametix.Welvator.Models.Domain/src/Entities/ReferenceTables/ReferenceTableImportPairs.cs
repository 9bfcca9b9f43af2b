/*
 * Groups a config reference table, a data reference table and a system name into one serializable
 * unit.
 */
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    [DataContract]
    public class ReferenceTableImportPairs
    {
        [DataMember]
        public ReferenceTable ConfigReferenceTable { get; set; }
        [DataMember]
        public ReferenceTable DataReferenceTable { get; set; }
        [DataMember]
        public string SystemName { get; set; }

        /// <summary>
        /// The argument is ignored and no member is assigned, so all three properties start null.
        /// </summary>
        public ReferenceTableImportPairs(int resourcePlanningImportCode) {}
    }
}
