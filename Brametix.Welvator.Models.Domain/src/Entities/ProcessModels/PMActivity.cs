/*
 * Carries one activity of a process model as a serializable data contract. It links by ElvabexID
 * to its model, phase, deliverable, function and template, and holds template source settings,
 * ordering, text, behaviour flags, a workflow ID and default start and deadline settings. Every
 * property wraps its field directly. PMDeliverable keys activities by SystemName, so SystemName
 * must be set before the activity is added there.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
	[Serializable]
	[DataContract]
	public class PMActivity : EntityBase
	{
		#region Fields (14)

		/// <summary>
		/// Every ElvabexID field, like both DefaultDateType fields, starts null in both
		/// constructors; ints start at 0 and bools start false.
		/// </summary>
		private ElvabexID _id;
		private ElvabexID _processModelID;
		private ElvabexID _phaseID;
		private ElvabexID _deliverableID;
		private string _systemName;
		private string _name;
		private ElvabexID _functionID;
		/// <summary>
		/// This ID is held as a string rather than as an ElvabexID like the other keys.
		/// </summary>
		private string _quickGridIDString;
		private ElvabexID _templateID;
		private string _processAssistanceUrl;
		private int _order;
		private string _description;
		private bool _allowVersionDeletion;
		private bool _allowCollaboration;
		private DefaultDateType _startDateType;
		private DefaultDateType _deadlineType;
		private int _workflowID;
		private bool _hideRelatedDocuments;
		private int _templateSourceType;
		private int _templateSource;
		private int _templateTypeID;
		private bool _usePublished;

		#endregion Fields
		#region Constructors (2)

		public PMActivity()
		{
		}

		/// <summary>
		/// Sets only the two names; IDs, template settings and date settings must be assigned
		/// separately.
		/// </summary>
		public PMActivity(string systemName, string name)
		{
			_systemName = systemName;
			_name = name;
		}

		#endregion Constructors
		#region Properties (18)

		[DataMember]
		public string SystemName
		{
			get { return _systemName; }
			set { _systemName = value; }
		}
		[DataMember]
		public ElvabexID ID
		{
			get { return _id; }
			set { _id = value; }
		}
		[DataMember]
		public ElvabexID ProcessModelID
		{
			get { return _processModelID; }
			set { _processModelID = value; }
		}
		[DataMember]
		public ElvabexID PhaseID
		{
			get { return _phaseID; }
			set { _phaseID = value; }
		}
		[DataMember]
		public ElvabexID DeliverableID
		{
			get { return _deliverableID; }
			set { _deliverableID = value; }
		}
		[DataMember]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		[DataMember]
		public ElvabexID FunctionID
		{
			get { return _functionID; }
			set { _functionID = value; }
		}

		[DataMember]
		public int TemplateSource
		{
			get { return _templateSource; }
			set { _templateSource = value; }
		}

		[DataMember]
		public int TemplateSourceType
		{
			get { return _templateSourceType; }
			set { _templateSourceType = value; }
		}

		[DataMember]
		public int TemplateTypeID
		{
			get { return _templateTypeID; }
			set { _templateTypeID = value; }
		}

		[DataMember]
		public bool UsePublished
		{
			get { return _usePublished; }
			set { _usePublished = value; }
		}

		[DataMember]
		public string QuickGridIDString
		{
			get { return _quickGridIDString; }
			set { _quickGridIDString = value; }
		}
		[DataMember]
		public ElvabexID TemplateID
		{
			get { return _templateID; }
			set { _templateID = value; }
		}
		[DataMember]
		public string ProcessAssistanceUrl
		{
			get { return _processAssistanceUrl; }
			set { _processAssistanceUrl = value; }
		}
		[DataMember]
		public int Order
		{
			get { return _order; }
			set { _order = value; }
		}
		[DataMember]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}
		[DataMember]
		public bool AllowVersionDeletion
		{
			get { return _allowVersionDeletion; }
			set { _allowVersionDeletion = value; }
		}
		[DataMember]
		public bool AllowCollaboration
		{
			get { return _allowCollaboration; }
			set { _allowCollaboration = value; }
		}
		/// <summary>
		/// DefaultStartDate and DefaultDeadline hold object references, so two activities given the
		/// same instance share its DateType and offset.
		/// </summary>
		[DataMember]
		public DefaultDateType DefaultStartDate
		{
			get { return _startDateType; }
			set { _startDateType = value; }
		}
		[DataMember]
		public DefaultDateType DefaultDeadline
		{
			get { return _deadlineType; }
			set { _deadlineType = value; }
		}
		[DataMember]
		public int WorkflowID
		{
			get { return _workflowID; }
			set { _workflowID = value; }
		}
		[DataMember]
		public bool HideRelatedDocuments
		{
			get { return _hideRelatedDocuments; }
			set { _hideRelatedDocuments = value; }
		}
		#endregion Properties
	}
}
