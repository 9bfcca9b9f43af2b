using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;
using System.Web.Security;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	[Serializable]
	[ComVisible(true)]
	[DataContract]
	public class Project : EntityBase
	{
		#region Private Fields

		private string[] _securityProfileList;
		private List<Phase> _phases;
		private List<NonWelvatorTask> _nonWelvatorTasks;
		private ProjectLink _projectLink;
		#endregion

		#region Construction

		/// <summary>
		/// Create a default project instance
		/// </summary>
		public Project()
			: this(ElvabexID.Empty)
		{
		}

		/// <summary>
		/// Create a project instance for the given ID
		/// </summary>
		/// <param name="projectID">ID to base the project instance on</param>
		public Project(ElvabexID projectID)
		{
			// Every collection and string starts non-null so the search properties and role checks
			// can read them without null checks.
			_nonWelvatorTasks = new List<NonWelvatorTask>();
			_phases = new List<Phase>();
			this.AccessNodeHierarchy = String.Empty;
			this.IconSet = String.Empty;
			this.ID = projectID;
			this.Name = String.Empty;
			this.SecurityProfileList = new string[0];
			// TeamLeader starts as a fresh User so RequestorIsOwner and RequestorIsTeamLeader can
			// read its ID without a null check.
			this.TeamLeader = new User();
			this.TeamMembers = new List<TeamMember>();
		    this.Metrics = new List<ProjectMetric>();
		}

		[OnDeserializing]
		private void OnDeserializing(StreamingContext context)
		{
			_nonWelvatorTasks = new List<NonWelvatorTask>();
			_phases = new List<Phase>();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Null means access has not been worked out yet, distinct from a known false.
		/// </summary>
		private bool? _requestorHasAccess = null;
		[DataMember]
		public bool? RequestorHasAccess
		{
			get { return _requestorHasAccess; }
			set { _requestorHasAccess = value; }
		}


		[DataMember]
		public string AccessNodeHierarchy { get; set; }

		[DataMember]
		public List<ProjectMatrix> Matricies { get; set; }

		[DataMember]
		public List<ProjectMetric> Metrics { get; set; }

		/// <summary>
		/// Add a new non welvator task for the Project Instance
		/// </summary>
		/// <param name="newTask">Task to add</param>
		public void AddNonWelvatorTask(NonWelvatorTask newTask)
		{
			// Contains uses the task's equality, so a task equal to one already held is silently
			// ignored.
			if (!_nonWelvatorTasks.Contains(newTask))
			{
				_nonWelvatorTasks.Add(newTask);
			}
		}

		/// <summary>
		/// Add a new <see cref="Phase"/> to the Project Instance
		/// </summary>
		/// <param name="phase">New <see cref="Phase"/> to add</param>
		public void AddPhase(Phase phase)
		{
			// Duplicate phases, by the phase's equality, are skipped.
			if (!_phases.Contains(phase))
			{
				_phases.Add(phase);
			}
		}

        [DataMember]
		public ElvabexID CurrentPhase { get; set; }

		/// <summary>
		/// Gets or sets the ClassName for the Project instance.  Maps to PY.PROC
		/// </summary>
		[DataMember]
		public string ClassName { get; set; }

		[DataMember]
		public string IconSet { get; set; }

		/// <summary>
		/// Gets or sets the ID of the Project instance.  Maps to PY.PYID
		/// </summary>
		[DataMember]
		public ElvabexID ID { get; set; }

		[DataMember]
		public bool IsClosed { get; set; }

		[DataMember]
		public bool IsInTrouble { get; set; }

		[DataMember]
		public DateTime VSLastSynchDate { get; set; }

		[DataMember]
		public string Name { get; set; }

        [FieldCodeList]
        public List<QuickGrid> QuickGrids { get; set; }

		/// <summary>
		/// Gets the collection of <see cref="NonWelvatorTask"/> for this Project instance.
		/// </summary>
		public IEnumerable<NonWelvatorTask> NonWelvatorTasks
		{
			get { return _nonWelvatorTasks; }
		}


		/// <summary>
		/// Gets the collection of <see cref="Phase"/> for this project instance
		/// </summary>
		public IEnumerable<Phase> Phases
		{
			get { return _phases; }
		}

		[DataMember]
		public ProcessType ProcessType { get; set; }
		
		[DataMember]
		public byte[] ProjectImage { get; set; }

		[DataMember]
		public ProjectLink ProjectLink
		{
			get { return _projectLink; }
			set { _projectLink = value; }
		}

		[DataMember]
		public bool RequestorHasCanManage { get; set; }

		[DataMember]
		public bool RequestorHasCanManageTeam { get; set; }

		[DataMember]
		public bool RequestorHasCanDeleteActivities { get; set; }

		public bool RequestorIsOwner
		{
			get
			{
				bool requestorIsOwner = false;
				// A requester is owner when they lead the team, or when no leader is set and they
				// hold can-manage rights.
				if (this.RequestorID == this.TeamLeader.ID)
				{
					requestorIsOwner = true;
				}
				else if (this.TeamLeader.ID.IsNewOrEmpty && this.RequestorHasCanManage)
				{
					requestorIsOwner = true;
				}
				return requestorIsOwner;
			}
		}

		public bool RequestorIsRestrictedTeamMember
		{
			// Read from the current thread's principal, not from any project data, so it reflects
			// only who is calling.
			get { return Thread.CurrentPrincipal.IsInRole("RU"); }
		}

		public bool RequestorIsTeamLeader
		{
			get { return this.RequestorID == this.TeamLeader.ID; }
		}

		[DataMember]
		public bool RequestorIsTeamMember { get; set; }

		[DataMember]
		public byte[] StageImage { get; set; }
		
		[DataMember]
		public User TeamLeader { get; set; }

		[DataMember]
		public bool IsPortfolio { get; set; }

		[DataMember]
		public List<TeamMember> TeamMembers { get; set; }

		/// <summary>
		/// Get the concatenation of AccessNodeHierarchy value withe each item being separated by an "x"
		/// </summary>
		public string SearchAccessHierarchy
		{
			get
			{
				string nodeHierarchy = String.Empty;
				//Build the list of node hierarchy values
				if (!String.IsNullOrEmpty(this.AccessNodeHierarchy))
				{
					//Trim leading and trailing whitespace
					string nodeHierarchyTemp = this.AccessNodeHierarchy.Trim();

					//Build the new hierarchy string
					StringBuilder hierarchyBuilder = new StringBuilder();
					// Splits on uppercase 'X' but joins with lowercase 'x' and leaves a trailing
					// one: " 12X34 " gives "12x34x". Empty segments from doubled separators are
					// dropped.
					string[] hierarchyNodes = nodeHierarchyTemp.Split(new char[] { 'X' }, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < hierarchyNodes.Length; i++)
					{
						hierarchyBuilder.Append(hierarchyNodes[i]);
						hierarchyBuilder.Append('x');
					}
					nodeHierarchy = hierarchyBuilder.ToString();
				}
				return nodeHierarchy;
			}
		}

		public string SearchSecurityProfiles
		{
			get
			{
				StringBuilder profiles = new StringBuilder();
				// Each non-blank profile is trimmed and followed by "x "; the final space is then
				// removed, so ["A", " ", "B "] gives "Ax Bx".
				for (int i = 0; i < this._securityProfileList.Length; i++)
				{
					string profile = this._securityProfileList[i].Trim();
					if (profile.Length > 0)
					{
						profiles.Append(profile);
						profiles.Append("x ");
					}
				}
				if (profiles.Length > 0)
				{
					//Remove the trailing space be removing the last character of the string
					profiles.Remove(profiles.Length - 1, 1);
				}
				return profiles.ToString();
			}
		}

		[DataMember]
		public string[] SecurityProfileList
		{
			get { return this._securityProfileList; }
			set
			{
				// Null becomes an empty array so SearchSecurityProfiles can always loop over it.
				if (value == null)
					this._securityProfileList = new string[0];
				else
					this._securityProfileList = value;
			}
		}

		[DataMember]
		public User Creator { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public ElvabexID ProcessModelID { get; set; }

		[DataMember]
		public ElvabexID AccessGroupID { get; set; }

		[DataMember]
		public string ProjectCode { get; set; }

		[DataMember]
		public bool Exists { get; set; }
		#endregion
	}
}
