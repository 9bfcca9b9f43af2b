/*
 * Carries a resource pool's details to an editor: its name, owners, timesheet approver, unit of
 * measure and extended fields, the related pools and resources, security lists, and flags saying
 * which parts the current user may edit or use.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.ViewModels.Security;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    /// <summary>
    /// No constructor is declared, so every list, enumerable and User member starts null until
    /// filled.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PoolDetailsViewModel : EntityBase
    {
        /// <summary>
        /// AdditionalOwners and AdditionalOwnerIDs are separate strings; nothing here keeps them in
        /// step, so whoever fills one must fill the other to match.
        /// </summary>
        [DataMember]
        public String AdditionalOwners { get; set; }
        [DataMember]
        public String AdditionalOwnerIDs { get; set; }
        [DataMember]
        public Boolean CanApplyChanges { get; set; }
        [DataMember]
        public Boolean CanEditPoolDetails { get; set; }
        [DataMember]
        public Boolean CanEditDemandType { get; set; }
        [DataMember]
        public Boolean CanEditUnitOfMeasure { get; set; }
        [DataMember]
        public Boolean CanEditRelatedPools { get; set; }
        [DataMember]
        public Boolean CanEditAutoCalcResource { get; set; }
        [DataMember]
        public Boolean CanEditPoolExtendedFields { get; set; }
        [DataMember]
        public List<ExtendedField> ExtendedFields { get; set; }
        [DataMember]
        public Boolean IsActive { get; set; }
        [DataMember]
        public Boolean CanRequest { get; set; }
        [DataMember]
        public Boolean CanAssign { get; set; }
        [DataMember]
        public String PoolName { get; set; }
        [DataMember]
        public User Owner { get; set; }
        [DataMember]
        public User TimesheetApprover { get; set; }
        [DataMember]
        public String UnitOfMeasure { get; set; }
        [DataMember]
        public int AutoCalcResourceID { get; set; }
        [DataMember]
        public bool IsNew { get; set; }
        [DataMember]
        public IEnumerable<SecurityListViewModel> SecurityLists { get; set; }
        [DataMember]
        public List<RelatedPool> RelatedPools { get; set; }
        [DataMember]
        public List<Resource> Resources { get; set; }

        /// <summary>
        /// RelatedPool and Resource carry only [Serializable], with no data contract attributes, so
        /// DataContractSerializer writes them by their fields, including auto-property backing
        /// fields, rather than by property names.
        /// </summary>
        [Serializable]
        public class RelatedPool
        {
            public int ID { get; set; }
            public string Name { get; set; }
        }

        [Serializable]
        public class Resource
        {
            public int ID { get; set; }
            public string Name { get; set; }
        }
    }
}
