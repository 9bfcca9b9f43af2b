/*
 * Wraps two further ReferenceTable instances, one for configuration and one for data, inside a
 * type that is itself a ReferenceTable and a data contract. Both inner tables are serialized as
 * members.
 */
using Brametix.Welvator.Models.Domain.ViewModels.Configuration;
using System.Resources;
using Brametix.Global.Utilities.IDs;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    [DataContract]
    public class ResourceCapacitiesReferenceTable : ReferenceTable
    {
        private ReferenceTable _ConfigReferenceTable;
        private ReferenceTable _DataReferenceTable;

        /// <summary>
        /// Leaves both inner tables null; callers set them through the properties after
        /// construction.
        /// </summary>
        public ResourceCapacitiesReferenceTable()
        {
        }

        [DataMember]
        public ReferenceTable ConfigReferenceTable
        {
            get { return _ConfigReferenceTable; }
            set { _ConfigReferenceTable = value; }
        }

        [DataMember]
        public ReferenceTable DataReferenceTable
        {
            get { return _DataReferenceTable; }
            set { _DataReferenceTable = value; }
        }
    }
}
