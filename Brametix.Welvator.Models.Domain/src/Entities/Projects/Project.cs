/*
 * Serializable project entity that holds identity, status, schedule, team, security and metric
 * data for one project. The class is marked DataContract, which is opt-in, so only members with
 * DataMember take part in data contract serialization; the project builder fields, roadmap fields,
 * RequestorRights, StatusDate, Position and the security members do not. The constructor creates
 * the main collections and helper objects so callers can add to them right away, but StatusReports
 * is not created and starts null.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Brametix.Welvator.Models.Domain.Entities.FileStore;
    using Brametix.Welvator.Models.Domain.Entities.Metrics;
    using Brametix.Welvator.Models.Domain.Entities.Planning;
    using Brametix.Welvator.Models.Domain.Entities.Base;
    using Brametix.Welvator.Models.Domain.Entities.Security;
    using Brametix.Welvator.Models.Domain.Entities.Users;

    /// <summary>
    /// Class representation of a Project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Project : EntityBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Project class.
        /// </summary>
        public Project()
        {
            // Deliverables, Metrics and Phases start as empty lists rather than null.
            // ConflictProject.CanCommit and HasErrors read Metrics.Count with no null check, so
            // setting Metrics to null makes those properties throw.
            Deliverables = new List<Deliverable>();
            Metrics = new List<ProjectMetric>();
            Phases = new List<Phase>();
            // Position and RequestorRights are non-null on a new instance, but their setters still
            // accept null.
            Position = new Position();
            RequestorRights = new ProjectSecurityRights();

        }

        #endregion Constructors

        #region Properties

        [DataMember]
        public int AccessNodeID { get; set; }

        [DataMember]
        public bool CanManage { get; set; }

        [DataMember]
        public bool CanManageTeam { get; set; }

        [DataMember]
        public int? ClassID { get; set; }

        [DataMember]
        public bool IsTeamMember { get; set; }

        [DataMember]
        public int CurrentPhase { get; set; }

        [DataMember]
        public List<Phase> Phases { get; set; }

        [DataMember]
        public string IconSet { get; set; }

        /// <summary>
        /// ID is nullable, so a project can exist before it has been given an id.
        /// </summary>
        [DataMember]
        public int? ID { get; set; }

        [DataMember]
        public bool InTrouble { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ProjectCode { get; set; }

        [DataMember]
        public bool ProjectClosed { get; set; }

        [DataMember]
        public int ProjectTypeID { get; set; }

        /// <summary>
        /// RequestorRights has no DataMember. DataContractSerializer does not run constructors, so
        /// a project built by that serializer has RequestorRights left null.
        /// </summary>
        public ProjectSecurityRights RequestorRights { get; set; }

        [DataMember]
        public int ReadyStatus { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// TeamLeader and TeamLeaderID are separate properties, and nothing in this class keeps
        /// them in step.
        /// </summary>
        [DataMember]
        public User TeamLeader { get; set; }

        [DataMember]
        public bool? TeamLeaderCanManageTeam { get; set; }

        [DataMember]
        public int? TeamLeaderID { get; set; }

        [DataMember]
        public List<Deliverable> Deliverables { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<StatusReport> StatusReports { get; set; }

        /// <summary>
        /// StatusDate has no DataMember, so data contract serialization skips it.
        /// </summary>
        public DateTime? StatusDate { get; set; }

        [DataMember]
        public int? ProcessModelID { get; set; }

        [DataMember]
        public List<ProjectMetric> Metrics { get; set; }

        [DataMember]
        public DocumentVersion ProjectThumbnail { get; set; }

        /// <summary>
        /// Gets or sets NextGateId
        /// </summary>
        [DataMember]
        public int? NextGateID { get; set; }

        #endregion Properties

        #region ProjectBuilder properties
        /// <summary>
        /// No member in the project builder group carries DataMember, so none of them goes through
        /// data contract serialization.
        /// </summary>
        public string ProcessModelName { get; set; }
        /// <summary>
        /// DateCreated is not nullable, so when it is never set it holds default(DateTime).
        /// </summary>
        public DateTime DateCreated { get; set; }
        public int? CreatedBy { get; set; }

        public string InTroubleNotes { get; set; }

        public String StatusComment { get; set; }
        public bool AvailableToReporting { get; set; }
        public DateTime? DateClosed { get; set; }

        public int? IdeaSubmittersId { get; set; }
        public String IdeaSubmittersName { get; set; }
        public String IdeaSubmittersEmail { get; set; }

        public bool NotifySubmitter { get; set; }
        public bool AvailableForResubmission { get; set; }
        public DateTime? DateReturnedToSubmitter { get; set; }
        public bool ExcludeFromLineUp { get; set; }

        public int? ProjectIdMigratedFrom { get; set; }
        public int? ProjectIdMigratedTo { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// Unlike ProjectIdMigratedTo, DateMigratedTo is not nullable. A project that was never
        /// migrated still holds default(DateTime) here.
        /// </summary>
        public DateTime DateMigratedTo { get; set; }

        public bool ProjectResourcePlanIsActive { get; set; }
        public string ProjectCurrencyCode { get; set; }
        /// <summary>
        /// ProjectCurrencyConversion is 0 until it is set.
        /// </summary>
        public  decimal ProjectCurrencyConversion { get; set; }
        public DateTime? ProjectCurrencyDate { get; set; }
        public int ProjectRank { get; set; }
        public string FolderName { get; set; }
        #endregion
        #region Planner roadmap progects

        /// <summary>
        ///   Gets or sets the name of the roadmap for Planner roadmaps
        /// </summary>
        public string RoadmapName { get; set; }

        /// <summary>
        ///   Gets or sets the name of the node or alternate element for Planner roadmaps
        /// </summary>
        public string ElementName { get; set; }


        /// <summary>
        ///   Gets or sets the url of the roadmap for Planner roadmaps
        /// </summary>
        public string RoadmapUrl { get; set; }
        #endregion

        /// <summary>
        /// Position, SecurityLists and the members below it have no DataMember, so data contract
        /// serialization skips them.
        /// </summary>
        public Position Position { get; set; }
        /// <summary>
        /// Gets or sets Security Lists
        /// </summary>
        /// <value>
        /// The Object Security information.
        /// </value>
        public ObjectSecurityLists SecurityLists { get; set; }

        /// <summary>
        /// Project is Info Restricted or not.
        /// </summary>
        public bool? IsInfoRestricted { get; set; }

        /// <summary>
        /// To check the Project Timesheet availability
        /// </summary>
        public int? TimesheetAvailability { get; set; }

        /// <summary>
        /// To display notes closed portfolio planner roadmaps
        /// </summary>
        public string NotesClosed { get; set; }
    }
}
