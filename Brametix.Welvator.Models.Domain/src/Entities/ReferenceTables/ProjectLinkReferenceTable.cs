/*
 * A reference table that also carries two further reference tables, a config table and a data
 * table, serialized alongside the base table's members through the data contract.
 */
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    [DataContract]
    public class ProjectLinkReferenceTable : ReferenceTable
    {
        /// <summary>
        /// Stays null until set, since no constructor here assigns it; the setter stores any value,
        /// null included, without checks.
        /// </summary>
        private ReferenceTable _configReferenceTable;
        [DataMember]
        public ReferenceTable ConfigReferenceTable
        {
            get { return _configReferenceTable; }
            set { _configReferenceTable = value; }
        }

        private ReferenceTable _dataReferenceTable;
        [DataMember]
        public ReferenceTable DataReferenceTable
        {
            get { return _dataReferenceTable; }
            set { _dataReferenceTable = value; }
        }
    }
}
