using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Portfolio;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;

namespace Brametix.Welvator.Models.Domain.Entities.Scenarios
{
    /// <summary>
    /// Represents a Scenario
    /// </summary>
    [Serializable]
    [DataContract]
    public class Scenario : EntityBase
    {
        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// User who created the scenario
        /// </summary>
        [DataMember]
        public User CreatedBy { get; set; }

        /// <summary>
        /// Date the scenario was created
        /// </summary>
        [DataMember]
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// User who modified the scenario
        /// </summary>
        [DataMember]
        public User UpdatedBy { get; set; }

        /// <summary>
        /// Date the scenario was last modified
        /// </summary>
        [DataMember]
        public DateTime? DateUpdated { get; set; }
        
        /// <summary>
        /// Is the scenario public
        /// </summary>
        [DataMember]
        public bool IsPublic { get; set; }

        /// <summary>
        /// Has the scenario changed since the last commit, or has a temporary scenario changed
        /// </summary>
        [DataMember]
        public bool? HasChanged { get; set; }

        /// <summary>
        /// Is the scenario temporary
        /// </summary>
        [DataMember]
        public bool? IsTempScenario { get; set; }

        /// <summary>
        /// Has the scenario been reserved
        /// </summary>
        [DataMember]
        public String CheckedOutByUserName { get; set; }

        /// <summary>
        /// Does the user have read-write access to the scenario
        /// </summary>
        [DataMember]
        public bool? RequestorIsEditor { get; set; }

        /// <summary>
        /// Does the user have the scenario checked out
        /// </summary>
        [DataMember]
        public bool? RequestorHasCheckedOut { get; set; }

        /// <summary>
        /// Users who can edit the scenario
        /// </summary>
        [DataMember]
        public List<ScenarioUser> Editors { get; set; }

        /// <summary>
        /// Date the scenario was last committed
        /// </summary>
        [DataMember]
        public DateTime? LastCommitDate { get; set; }

        /// <summary>
        /// User who performed the last commit
        /// </summary>
        [DataMember]
        public String LastCommitByUserName { get; set; }

        /// <summary>
        /// Is the scenario a favorite
        /// </summary>
        [DataMember]
        public bool? IsFavorite { get; set; }
        #endregion
    }
}
