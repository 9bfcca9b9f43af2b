/*
 * Holds one deliverable of a process model and keeps its activities two ways. A dictionary keyed
 * by activity SystemName is exposed read-only through Activities, and a list is exposed as the
 * ActivitiesList data member. AddActivity is the one method that updates both. Before a data
 * contract read, OnDeserializing gives the object an empty dictionary, and only the list is filled
 * from serialized data because Activities is not a data member. The other properties mirror
 * PMActivity's template, ordering, date and flag settings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
	[Serializable]
	[DataContract]
	public class PMDeliverable : EntityBase
	{
		#region Fields (22)
		
		private ElvabexID _processModelID;
		private ElvabexID _phaseID;
		private string _systemName;
		private string _name;
		/// <summary>
		/// Because this dictionary is not serialized, Activities yields nothing after a data
		/// contract read even when ActivitiesList has items.
		/// </summary>
		private Dictionary<string, PMActivity> _activities;
		/// <summary>
		/// AddActivity fills this list as well as the dictionary, so added activities travel;
		/// setting this list does not fill the dictionary.
		/// </summary>
		private List<PMActivity> _activitieslist;
		private ElvabexID _id;
		private string _description;
		private int _workflowID;
		private ElvabexID _templateID;
		private string _processAssistanceUrl;
		private int _order;
		private bool _ideaDeliverable;
		private bool _allowVersionDeletion;
		private bool _allowNotRequired;
		private bool _allowCollaboration;
		private ElvabexID _functionID;
		private string _quickGridIDString;
		private DefaultDateType _startDateType;
		private DefaultDateType _deadlineType;
		/// <summary>
		/// Nullable, so unlike the other flags it can stay unset.
		/// </summary>
		private Nullable<bool> _allowProjectOwnerToDeleteActivities;
		private bool _workflowRequireActivitiesComplete;
		private bool _hideRelatedDocuments;
		private int _templateSourceType;
		private int _templateSource;
		private int _templateTypeID;
		private bool _usePublished;

		#endregion Fields
		#region Constructors (2)
		
		/// <summary>
		/// Both collections are created here; data contract deserialization skips constructors,
		/// so the dictionary is created by OnDeserializing instead.
		/// </summary>
		public PMDeliverable()
		{
			_activitieslist = new List<PMActivity>();
			_activities = new Dictionary<string, PMActivity>();
	    }

        /// <summary>
        /// Creates both collections, as the parameterless constructor does, so AddActivity can be
        /// called straight away.
        /// </summary>
        public PMDeliverable( string systemName, string name )
		{
			_systemName = systemName;
			_name = name;
			_activities = new Dictionary<string, PMActivity>();
			_activitieslist = new List<PMActivity>();
		}

        #endregion Constructors
        #region Properties (18)

		[DataMember]
		public Nullable<bool> AllowProjectOwnerToDeleteActivities
		{
			get { return _allowProjectOwnerToDeleteActivities; }
			set { _allowProjectOwnerToDeleteActivities = value; }
		}
		[DataMember]
        public string SystemName
		{
			get { return _systemName; }
			set { _systemName = value; }
		}
        /// <summary>
        /// Returns the dictionary's live Values view, so it reflects later AddActivity calls;
        /// Dictionary does not guarantee that its enumeration order matches insertion order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<PMActivity> Activities
		{
			get { return _activities.Values; }
        }
		[DataMember]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		[DataMember]
		public ElvabexID ID
		{
			get { return _id; }
			set { _id = value; }
		}
		[DataMember]
		public ElvabexID PhaseID
		{
			get { return _phaseID; }
			set { _phaseID = value; }
		}
		[DataMember]
		public string Description
		{
			get{return _description;}
			set{_description = value;}
		}
		[DataMember]
		public int WorkflowID
		{
			get{return _workflowID;}
			set{_workflowID = value;}
		}
		[DataMember]
		public ElvabexID TemplateID
		{
			get { return _templateID; }
			set { _templateID = value; }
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
		/// <summary>
		/// Has no DataMember attribute, so data contract serialization leaves it out and it reads
		/// false after a data contract read.
		/// </summary>
		public bool IdeaDeliverable
		{
			get { return _ideaDeliverable; }
			set { _ideaDeliverable = value; }
		}
		[DataMember]
		public bool AllowVersionDeletion
		{
			get { return _allowVersionDeletion; }
			set { _allowVersionDeletion = value; }
		}
		[DataMember]
		public bool AllowNotRequired
		{
			get { return _allowNotRequired; }
			set { _allowNotRequired = value; }
		}
		[DataMember]
		public bool AllowCollaboration
		{
			get { return _allowCollaboration; }
			set { _allowCollaboration = value; }
		}
		[DataMember]
		public ElvabexID FunctionID
		{
			get { return _functionID; }
			set { _functionID = value; }
		}
		[DataMember]
		public List<PMActivity> ActivitiesList
		{
			get { return _activitieslist; }
			set { _activitieslist = value; }
		}
        #endregion Properties
        #region Methods (1)

        /// <summary>
        /// Throws on a null activity or a null SystemName; a duplicate SystemName overwrites rather
        /// than adds, in the list as in the dictionary.
        /// </summary>
        public void AddActivity( PMActivity activity )
        {
            // For example, if activities A and B were added, adding a new object with SystemName
            // "A" removes the earlier A from the list, replaces the dictionary entry and appends
            // the new object. The list then reads B, A.
            PMActivity replaced;
            if ( _activities.TryGetValue( activity.SystemName, out replaced ) )
                _activitieslist.Remove( replaced );
            // Assigning through the indexer replaces an existing key, whereas Dictionary.Add would
            // throw on it.
            _activities[ activity.SystemName ] = activity;
            _activitieslist.Add( activity );
        }

        [OnDeserializing]
        private void OnDeserializing( StreamingContext context )
        {
            // The list needs no such step because the serializer assigns it from the
            // ActivitiesList data member. Without this line, AddActivity and Activities would
            // dereference a null dictionary.
            _activities = new Dictionary<string, PMActivity>();
        }

		[DataMember]
		public ElvabexID ProcessModelID
		{
			get { return _processModelID; }
			set { _processModelID = value; }
		}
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
		public bool WorkflowRequireActivitiesComplete
		{
			get { return _workflowRequireActivitiesComplete; }
			set { _workflowRequireActivitiesComplete = value; }
		}
		[DataMember]
		public bool HideRelatedDocuments
		{
			get { return _hideRelatedDocuments; }
			set { _hideRelatedDocuments = value; }
		}

        #endregion Methods
    }
}
