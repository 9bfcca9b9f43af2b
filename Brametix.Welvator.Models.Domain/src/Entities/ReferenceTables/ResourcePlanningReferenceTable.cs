/*
 * Bundles a configuration ReferenceTable and a data ReferenceTable inside a ReferenceTable
 * subclass marked as a data contract. Both inner tables are serialized as members.
 */
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.ViewModels.Configuration;
using Brametix.Global.Utilities.IDs;
using System.Resources;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    [DataContract]
    public class ResourcePlanningReferenceTable : ReferenceTable
    {
        private ReferenceTable _ConfigReferenceTable;
        private ReferenceTable _DataReferenceTable;

        /// <summary>
        /// The only constructor sets nothing, so both inner tables start null.
        /// DataContractSerializer creates instances without calling constructors, so
        /// deserialization does not depend on it.
        /// </summary>
        public ResourcePlanningReferenceTable(int resourcePlanningImportCode)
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
