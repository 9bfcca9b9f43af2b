namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.Classes;
	using Brametix.Welvator.Models.Domain.Entities.Functions;
	using Brametix.Welvator.Models.Domain.Entities.Users;
	using Brametix.Welvator.Models.Domain.Enums;

	/// <summary>
	/// View model for stage/gate information.
	/// </summary>
	[Serializable]
	[DataContract]
	public class GatesViewModel : EntityBase
	{
		/// <summary>
		/// PhaseID has no DataMember attribute, so the data contract serializer drops it; a
		/// receiver always sees 0 unless it is set again on that side.
		/// </summary>
		private int phaseID;
		private string name;
		private bool nameEditable;
		private string description;
		private bool descriptionEditable;
		/// <summary>
		/// Each field below is paired with an Editable flag; the flag only describes what the
		/// current user may change and is sent alongside the value.
		/// </summary>
		private User gateOwner;
		private bool gateOwnerEditable;
		private DateTime? finishDate;
		private bool finishDateEditable;
		private DateTime? meetingDate;
		private bool meetingDateEditable;
		private string meetingPlace;
		private bool meetingPlaceEditable;
		private string notes;
		private bool notesEditable;
		/// <summary>
		/// Proposed and final decisions are plain ints here, so zero is also what an unset decision
		/// looks like after deserialization.
		/// </summary>
		private int proposedGateDecisions;
		private bool proposedGateDecisionsEditable;
		private int gateDecisions;
		private bool gateDecisionsEditable;
		private bool showConditionsRow;
		private string conditions;
		private bool conditionsEditable;
		private bool userCanApplyChanges;
		private List<GateHistory> gateHistoryList;
		/// <summary>
		/// Backing store for GateKeepers; the field name differs from the property, so search by
		/// the property name when tracing use.
		/// </summary>
		private List<GateKeeper> gateKeeprs;
		private bool showDecisionColumn;
		private bool showPreviousConditionalGo;
		private bool gateProposedDecisionOn;
		private bool showGatekeeperVotingColumn;
		/// <summary>
		/// Collections here start null; nothing in this class creates them, so consumers must allow
		/// for a missing list as well as an empty one.
		/// </summary>
		private List<GateDocument> gateDocuments;
		private bool showGateDocumentGrid;
		private List<EventReason> gateDecisionEventReasons;
		private List<EventReason> gateMeetingDateEventReasons;
		/// <summary>
		/// Roles are carried as a single string rather than a list, so any separator format is
		/// decided by whoever fills and reads it.
		/// </summary>
		private string allowedGateOwnerRoles;
		private bool noGateData;
		private bool lastGate;

		/// <summary>
		/// Page view model constructor.
		/// </summary>
		public GatesViewModel()
		{
			// These two assignments only restate the bool defaults; a deserialized instance skips
			// this constructor anyway, so callers must not rely on it for any future non-default
			// value.
			NoGateData = false;
			LastGate = false;
		}

		/// <summary>
		/// Id of phase that view model represents.
		/// </summary>
		public int PhaseID
		{
			get
			{
				return phaseID;
			}

			set
			{
				phaseID = value;
			}
		}
	
		/// <summary>
		/// Name of gate that view model represents.
		/// </summary>
		[DataMember]
		public string Name
		{
			get
			{
				return name;
			}

			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate name.
		/// </summary>
		[DataMember]
		public bool NameEditable
		{
			get
			{
				return nameEditable;
			}

			set
			{
				nameEditable = value;
			}
		}

		/// <summary>
		/// Gate description info.
		/// </summary>
		[DataMember]
		public string Description
		{
			get
			{
				return description;
			}

			set
			{
				description = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate description.
		/// </summary>
		[DataMember]
		public bool DescriptionEditable
		{
			get
			{
				return descriptionEditable;
			}

			set
			{
				descriptionEditable = value;
			}
		}

		/// <summary>
		/// Gate owner info.
		/// </summary>
		[DataMember]
		public User GateOwner
		{
			get
			{
				return gateOwner;
			}

			set
			{
				gateOwner = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate owner.
		/// </summary>
		[DataMember]
		public bool GateOwnerEditable
		{
			get
			{
				return gateOwnerEditable;
			}

			set
			{
				gateOwnerEditable = value;
			}
		}

		/// <summary>
		/// Gate target finish date info.
		/// </summary>
		[DataMember]
		public DateTime? FinishDate
		{
			get
			{
				return finishDate;
			}

			set
			{
				finishDate = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate target finish date.
		/// </summary>
		[DataMember]
		public bool FinishDateEditable
		{
			get
			{
				return finishDateEditable;
			}

			set
			{
				finishDateEditable = value;
			}
		}

		/// <summary>
		/// Whether finish date row is visible.
		/// </summary>
		[DataMember]
		public bool FinishDateVisible
		{
			// Auto-property, so its default is false; with data contract deserialization the value
			// comes only from the payload.
			get;
			set;
		}

		/// <summary>
		/// Gate scheduled meeting date info.
		/// </summary>
		[DataMember]
		public DateTime? MeetingDate
		{
			get
			{
				return meetingDate;
			}

			set
			{
				meetingDate = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate scheduled meeting date.
		/// </summary>
		[DataMember]
		public bool MeetingDateEditable
		{
			get
			{
				return meetingDateEditable;
			}

			set
			{
				meetingDateEditable = value;
			}
		}

		/// <summary>
		/// Gate scheduled meeting location info.
		/// </summary>
		[DataMember]
		public string MeetingPlace
		{
			get
			{
				return meetingPlace;
			}

			set
			{
				meetingPlace = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate scheduled meeting location.
		/// </summary>
		[DataMember]
		public bool MeetingPlaceEditable
		{
			get
			{
				return meetingPlaceEditable;
			}

			set
			{
				meetingPlaceEditable = value;
			}
		}

		/// <summary>
		/// Gate notes info.
		/// </summary>
		[DataMember]
		public string Notes
		{
			get
			{
				return notes;
			}

			set
			{
				notes = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate notes.
		/// </summary>
		[DataMember]
		public bool NotesEditable
		{
			get
			{
				return notesEditable;
			}

			set
			{
				notesEditable = value;
			}
		}

		/// <summary>
		/// Proposed gate decision info.
		/// </summary>
		[DataMember]
		public int ProposedGateDecisions
		{
			get
			{
				return proposedGateDecisions;
			}

			set
			{
				proposedGateDecisions = value;
			}
		}

		/// <summary>
		/// Whether current user can edit proposed gate decision.
		/// </summary>
		[DataMember]
		public bool ProposedGateDecisionsEditable
		{
			get
			{
				return proposedGateDecisionsEditable;
			}

			set
			{
				proposedGateDecisionsEditable = value;
			}
		}

		/// <summary>
		/// Finalized gate decision info.
		/// </summary>
		[DataMember]
		public int GateDecisions
		{
			get
			{
				return gateDecisions;
			}

			set
			{
				gateDecisions = value;
			}
		}

		/// <summary>
		/// Whether current user can edit finalized gate decision.
		/// </summary>
		[DataMember]
		public bool GateDecisionsEditable
		{
			get
			{
				return gateDecisionsEditable;
			}

			set
			{
				gateDecisionsEditable = value;
			}
		}

		/// <summary>
		/// Whether row containing information about conditional GO is shown.
		/// </summary>
		[DataMember]
		public bool ShowConditionsRow
		{
			get
			{
				return showConditionsRow;
			}
			
			set
			{
				showConditionsRow = value;
			}
		}

		/// <summary>
		/// Gate conditions info.
		/// </summary>
		[DataMember]
		public string Conditions
		{
			get
			{
				return conditions;
			}

			set
			{
				conditions = value;
			}
		}

		/// <summary>
		/// Whether current user can edit gate conditions.
		/// </summary>
		[DataMember]
		public bool ConditionsEditable
		{
			get
			{
				return conditionsEditable;
			}

			set
			{
				conditionsEditable = value;
			}
		}

		/// <summary>
		/// Whether current user can apply changes to gate.
		/// </summary>
		[DataMember]
		public bool UserCanApplyChanges
		{
			get
			{
				return userCanApplyChanges;
			}

			set
			{
				userCanApplyChanges = value;
			}
		}

		/// <summary>
		/// Gate history items data.
		/// </summary>
		[DataMember]
		public List<GateHistory> GateHistoryList
		{
			get
			{
				return gateHistoryList;
			}

			set
			{
				gateHistoryList = value;
			}
		}

		/// <summary>
		/// Gatekeeper data.
		/// </summary>
		[DataMember]
		public List<GateKeeper> GateKeepers
		{
			get
			{
				return gateKeeprs;
			}

			set
			{
				gateKeeprs = value;
			}
		}
		
		/// <summary>
		/// Whether decision column is shown.
		/// </summary>
		[DataMember]
		public bool ShowDecisionColumn
		{
			get
			{
				return showDecisionColumn;
			}

			set
			{
				showDecisionColumn = value;
			}
		}

		/// <summary>
		/// Whether previous conditional GO row is shown.
		/// </summary>
		[DataMember]
		public bool ShowPreviousConditionalGo
		{
			get
			{
				return showPreviousConditionalGo;
			}

			set
			{
				showPreviousConditionalGo = value;
			}
		}

		/// <summary>
		/// Whether gate proposed decision is shown.
		/// </summary>
		[DataMember]
		public bool GateProposedDecisionOn
		{
			get
			{
				return gateProposedDecisionOn;
			}

			set
			{
				gateProposedDecisionOn = value;
			}
		}

		/// <summary>
		/// Whether gatekeeper voting column is shown.
		/// </summary>
		[DataMember]
		public bool ShowGatekeeperVotingColumn
		{
			get
			{
				return showGatekeeperVotingColumn;
			}

			set
			{
				showGatekeeperVotingColumn = value;
			}
		}

		/// <summary>
		/// Documents attached to gate data.
		/// </summary>
		[DataMember]
		public List<GateDocument> GateDocuments
		{
			get
			{
				return gateDocuments;
			}

			set
			{
				gateDocuments = value;
			}
		}
		
		/// <summary>
		/// Whether gate document grid is shown.
		/// </summary>
		[DataMember]
		public bool ShowGateDocumentGrid
		{
			get
			{
				return showGateDocumentGrid;
			}

			set
			{
				showGateDocumentGrid = value;
			}
		}

		/// <summary>
		/// Possible gate decision reasons data.
		/// </summary>
		[DataMember]
		public List<EventReason> GateDecisionEventReasons
		{
			get
			{
				return gateDecisionEventReasons;
			}

			set
			{
				gateDecisionEventReasons = value;
			}
		}
		
		/// <summary>
		/// Possible gate meeting change event reasons data.
		/// </summary>
		[DataMember]
		public List<EventReason> GateMeetingDateEventReasons
		{
			get
			{
				return gateMeetingDateEventReasons;
			}

			set
			{
				gateMeetingDateEventReasons = value;
			}
		}
		
		/// <summary>
		/// Roles of project team members that gate owner can be selected from.
		/// </summary>
		[DataMember]
		public string AllowedGateOwnerRoles
		{
			get
			{
				return allowedGateOwnerRoles;
			}

			set
			{
				allowedGateOwnerRoles = value;
			}
		}

		/// <summary>
		/// Whether gate data is missing.
		/// </summary>
		[DataMember]
		public bool NoGateData
		{
			get
			{
				return this.noGateData;
			}

			set
			{
				this.noGateData = value;
			}
		}

		/// <summary>
		/// Whether it is last gate in stage/gate model.
		/// </summary>
		[DataMember]
		public bool LastGate
		{
			get
			{
				return this.lastGate;
			}

			set
			{
				this.lastGate = value;
			}
		}

		/// <summary>
		/// Gate history data.
		/// </summary>
		[Serializable]
		[DataContract]
		public class GateHistory : EntityBase
		{
			/// <summary>
			/// Page view model constructor.
			/// </summary>
			public GateHistory()
			{
			}

			/// <summary>
			/// Date when gate history events happened.
			/// </summary>
			[DataMember]
			public DateTime Date
			{
				// Date is non-nullable, so an entry created without a date carries
				// DateTime.MinValue rather than null.
				get;
				set;
			}

			/// <summary>
			/// Description of these events.
			/// </summary>
			[DataMember]
			public string Description
			{
				get;
				set;
			}

			/// <summary>
			/// Events.
			/// </summary>
			[DataMember]
			public string Events
			{
				get;
				set;
			}

			/// <summary>
			/// User related to these events.
			/// </summary>
			[DataMember]
			public User User
			{
				get;
				set;
			}
		}
		
		/// <summary>
		/// Gatekeeper data.
		/// </summary>
		[Serializable]
		[DataContract]
		public class GateKeeper : EntityBase
		{
			/// <summary>
			/// Page view model constructor.
			/// </summary>
			public GateKeeper()
			{
			}
			
			/// <summary>
			/// Gatekeeper's function.
			/// </summary>
			[DataMember]
			public Function Function
			{
				get;
				set;
			}

			/// <summary>
			/// Gatekeeper related user.
			/// </summary>
			[DataMember]
			public User Gatekeeper
			{
				get;
				set;
			}

			/// <summary>
			/// Id of gatekeeper related user.
			/// </summary>
			[DataMember]
			public int GatekeeperID
			{
				// GatekeeperID is kept separately from the Gatekeeper user object; nothing here
				// keeps the two in step, so set both when either changes.
				get;
				set;
			}
			
			/// <summary>
			/// Date when gate recommendation was provided.
			/// </summary>
			[DataMember]
			public DateTime? ProposedGateDecisionDate
			{
				get;
				set;
			}

			/// <summary>
			/// Whether proposed recommendation date is visible.
			/// </summary>
			[DataMember]
			public bool ProposedGateDecisionDateIsVisible
			{
				get;
				set;
			}
			
			/// <summary>
			/// Whether vote skip button is shown for current user.
			/// </summary>
			[DataMember]
			public bool ShowSkipVoteButton
			{
				get;
				set;
			}
			
			/// <summary>
			/// Whether voting buttons are shown for current user.
			/// </summary>
			[DataMember]
			public bool ShowVotingButtons
			{
				get;
				set;
			}

			/// <summary>
			/// Id of status which gatekeeper has in relation to gate proposed decision.
			/// </summary>
			[DataMember]
			public int StatusID
			{
				// Status is a raw int id, so zero is what an unset status looks like.
				get;
				set;
			}
		}
		
		/// <summary>
		/// Gate document data.
		/// </summary>
		[Serializable]
		[DataContract]
		public class GateDocument : EntityBase
		{
			/// <summary>
			/// Page view model constructor.
			/// </summary>
			public GateDocument()
			{
			}

			/// <summary>
			/// Document description.
			/// </summary>
			[DataMember]
			public string Description
			{
				get;
				set;
			}

			/// <summary>
			/// Id of document.
			/// </summary>
			[DataMember]
			public int DocID
			{
				get;
				set;
			}

			/// <summary>
			/// Document type.
			/// </summary>
			[DataMember]
			public DocumentType DocType
			{
				get;
				set;
			}

			/// <summary>
			/// Document name.
			/// </summary>
			[DataMember]
			public string DocumentName
			{
				get;
				set;
			}

			/// <summary>
			/// External URI.
			/// </summary>
			[DataMember]
			public string ExternalUri
			{
				get;
				set;
			}

			/// <summary>
			/// Id of gate document link.
			/// </summary>
			[DataMember]
			public int GateDocumentID
			{
				get;
				set;
			}

			/// <summary>
			/// Whether document is published.
			/// </summary>
			[DataMember]
			public bool Published
			{
				get;
				set;
			}

			/// <summary>
			/// User who uploaded document.
			/// </summary>
			[DataMember]
			public User Uploader
			{
				get;
				set;
			}

			/// <summary>
			/// Date when document was uploaded.
			/// </summary>
			[DataMember]
			public DateTime? UploadedOn
			{
				// UploadedOn is nullable while Version is not, so a document without a version
				// reads as version 0.
				get;
				set;
			}

			/// <summary>
			/// Document version.
			/// </summary>
			[DataMember]
			public int Version
			{
				get;
				set;
			}
		}
	}
}
