using System;

using Brametix.Global.Utilities.IDs;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Binary serialization stores the private fields, while the data contract serializer uses the
    /// DataMember properties. A new member needs a DataMember attribute to reach data contract
    /// clients.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectGatekeeper : EntityBase
    {
        private Function _function;
        private ElvabexID _id;
        private ElvabexID _projectID;
        /// <summary>
        /// This is a plain int defaulting to 0, and nothing here limits which decision values are
        /// allowed.
        /// </summary>
        private int _proposedGateDecision;
        /// <summary>
        /// Binary serialization records this field by its name, so keep it as spelled even though
        /// the property reads ProposedGateDecisionDate. Null means no decision date.
        /// </summary>
        private DateTime? _propsedGateDecisionDate;
        private User _user;

        #region Constructors

        public ProjectGatekeeper()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the gatekeeper function
        /// </summary>
        [DataMember]
        public Function Function
        {
            get { return _function; }
            set { _function = value; }
        }

        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        [DataMember]
        public ElvabexID ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the phase id
        /// </summary>
        [DataMember]
        public int? PhaseId { get; set; }

        /// <summary>
        /// Gets or sets the ID of the prject the gatekeeper is on
        /// </summary>
        [DataMember]
        public ElvabexID ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        /// <summary>
        /// Gets or sets the proposed gate decision
        /// </summary>
        [DataMember]
        public int ProposedGateDecision
        {
            get { return _proposedGateDecision; }
            set { _proposedGateDecision = value; }
        }

        /// <summary>
        /// Gets or sets the date the proposed gate decision was made
        /// </summary>
        [DataMember]
        public DateTime? ProposedGateDecisionDate
        {
            get { return _propsedGateDecisionDate; }
            set { _propsedGateDecisionDate = value; }
        }

        /// <summary>
        /// Gets or sets the user
        /// </summary>
        [DataMember]
        public User User
        {
            get { return _user; }
            set { _user = value; }
        }

        #endregion
    }
}
