/*
 * Describes the gate of a process model phase: names, phase and model IDs, a description, a
 * default owner type, lists of gate documents and gatekeepers, and decision, vote and date flags.
 * All of these are auto-properties serialized as data members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
	[Serializable]
	[DataContract]
	public class PMGate : EntityBase
	{
		#region Constructor

		public PMGate()
		{
            // Both constructors create GateDocuments, but neither creates GateKeepers, so
            // GateKeepers stays null until assigned.
            GateDocuments = new List<PMGateDocument>();
		}

        public PMGate( string systemName, string name )
		{
			SystemName = systemName;
			Name = name;
			GateDocuments = new List<PMGateDocument>();
		}

		#endregion Constructors

		#region Properties

        [DataMember]
        public string SystemName { get; set; }
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public ElvabexID PhaseID { get; set; }
		[DataMember]
		public List<PMGateDocument> GateDocuments { get; set; }
		[DataMember]
		public ElvabexID ProcessModelID { get; set; }
		[DataMember]
		public string Description { get; set; }
		[DataMember]
		public int DefaultOwnerTypeID { get; set; }
		[DataMember]
		public List<PMGatekeeper> GateKeepers { get; set; }
		[DataMember]
		public bool GateProposedDecisionOn { get; set; }
		[DataMember]
		public bool GateAutoSetDecisionOn { get; set; }
		[DataMember]
		public bool AllowSkipVote { get; set; }
		[DataMember]
		public bool GateDateSetOnProjectCreation { get; set; }
		[DataMember]
		public bool GateDateRequiredOnProjectCreation { get; set; }

#endregion Properties
	}
}
