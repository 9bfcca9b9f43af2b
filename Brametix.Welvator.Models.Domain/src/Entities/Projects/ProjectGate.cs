using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Entity class for a ProjectGate.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectGate : EntityBase
    {
        #region Constructors

        /// <summary>
        /// Runs the parameterless constructor first, then sets the two identifying values
        /// SystemName and ProjectID. Both are marked NotUpdateable, so they are meant to be fixed
        /// here.
        /// </summary>
        public ProjectGate(string systemName, int projectID)
            : this()
        {
            this.SystemName = systemName;
            this.ProjectID = projectID;
        }

        /// <summary>
        /// Sets nothing itself. ProjectGatekeepers stays null until assigned, and callers must
        /// create the list before adding gatekeepers. GateOwner and GateOwnerID are both
        /// serialized, and nothing here keeps them in step. Exists and the nullable IsDirty default
        /// to false and null. Exists is not a DataMember, so it is lost across DataContract
        /// serialization.
        /// </summary>
        public ProjectGate()
            : base()
        {
        }

        #endregion

        #region Exportable properties

        /// <summary>
        /// Gets or sets a value indicating whether a gate keeper can skip a vote.
        /// </summary>
        [DataMember]
        public bool AllowSkipVote { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the decision should be recorded automatically.
        /// </summary>
        [DataMember]
        public bool AutoSetGateDecision { get; set; }

        /// <summary>
        /// Gets or sets Gate Conditions.
        /// </summary>
        [DataMember]
        public string Conditions { get; set; }

        /// <summary>
        /// Gets or sets the current phase index for this gate.
        /// </summary>
        [DataMember]
        public int CurrentPhase { get; set; }

        /// <summary>
        /// Gets or sets the project gate deadline.
        /// </summary>
        [DataMember]
        public DateTime? Deadline { get; set; }

        /// <summary>
        /// Gets or sets the project gate Decision ID.
        /// </summary>
        [DataMember]
        public int DecisionID { get; set; }

        /// <summary>
        /// Gets or sets the project gate description.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the project gate completion date.
        /// </summary>
        [DataMember]
        public DateTime? FinishDate { get; set; }

        /// <summary>
        /// Gets or sets the project gate Reason ID.
        /// </summary>
        [DataMember]
        public int GateDecisionReasonID { get; set; }

        /// <summary>
        /// Gets or sets the project gate owner.
        /// </summary>
        [DataMember]
        public User GateOwner { get; set; }

        /// <summary>
        /// Gets or sets the project gate owner ID.
        /// </summary>
        [DataMember]
        public int? GateOwnerID { get; set; }

        /// <summary>
        /// Gets or sets the gate meeting date.
        /// </summary>
        [DataMember]
        public DateTime? MeetingDate { get; set; }

        /// <summary>
        /// Gets or sets the gate meeting date reason ID.
        /// </summary>
        [DataMember]
        public int MeetingDateReasonID { get; set; }

        /// <summary>
        /// Gets or sets the Meeting Place.
        /// </summary>
        [DataMember]
        public string MeetingPlace { get; set; }

        /// <summary>
        /// Gets or sets the project gate name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the project gate phase ID.
        /// </summary>
        [NotUpdateable]
        [DataMember]
        public int? PhaseID { get; set; }

        /// <summary>
        /// Gets or sets the project gate keepers for this project gate.
        /// </summary>
        [DataMember]
        public List<ProjectGatekeeper> ProjectGatekeepers { get; set; }

        /// <summary>
        /// Gets or sets the project gate project ID.
        /// </summary>
        [NotUpdateable]
        [DataMember]
        public int? ProjectID { get; set; }

        /// <summary>
        /// Gets or sets the project gate proposed decision ID.
        /// </summary>
        [DataMember]
        public int ProposedGateDecisionID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the proposed gate decision flag is on.
        /// </summary>
        [DataMember]
        public bool ProposedGateDecisionOn { get; set; }

        /// <summary>
        /// Gets or sets the project gate start date.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets the project gate status text.
        /// </summary>
        [DataMember]
        public string StatusText { get; set; }

        /// <summary>
        /// Gets or sets the project gate system name.
        /// </summary>
        [NotUpdateable]
        [DataMember]
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the gate is dirty or not.
        /// </summary>
        [DataMember]
        public bool? IsDirty { get; set; }

        /// <summary>
        /// Determines if the ProjectGate exists on the server
        /// </summary>
        [NotUpdateable]
        public bool Exists { get; set; }
        #endregion
    }
}
