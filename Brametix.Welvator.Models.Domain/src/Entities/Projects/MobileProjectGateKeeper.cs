/*
 * Flat, serializable record of one gatekeeper on a project gate phase. It holds the user, their
 * function and permissions, and a proposed decision, all as plain auto-properties.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    [Serializable]
    [DataContract(Name = "ProjectGateKeeper", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectGateKeeper : EntityBase
    {
        #region Public Fields

        [DataMember]
        public int ID { get; set; }

        #endregion Public Fields

        #region Public Properties

        [DataMember]
        public int PMGateKeeperID { get; set; }

        [DataMember]
        public int Phase { get; set; }

        [DataMember]
        public string FunctionName { get; set; }

        [DataMember]
        public int Permissions { get; set; }

        [DataMember]
        public int UserID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public int ProposedDecision { get; set; }

        /// <summary>
        /// The proposed decision date is carried as a string rather than a DateTime, so any parsing
        /// or formatting happens outside this class.
        /// </summary>
        [DataMember]
        public string ProposedDecisionDate { get; set; }
        #endregion Public Properties
    }
}
