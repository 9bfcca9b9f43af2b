// Stand-in for the portfolio server's database: the content of the JSON data file the user provides
// (users, projects with phases, deliverables and activities, process models, statuses, entity names,
// custom fields, settings and resource strings), held in memory while the stand-in server runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Brametix.Elvabex.Contracts;
using Brametix.Welvator.Models.Domain.Entities.Assignments;

namespace StandIn.PortfolioServer
{
    public sealed class PortfolioData
    {
        public List<DataUser> Users { get; set; } = new List<DataUser>();
        public List<ProcessModelData> ProcessModels { get; set; } = new List<ProcessModelData>();
        public List<DataProject> Projects { get; set; } = new List<DataProject>();
        public List<AssignmentStatus> StatusCodes { get; set; } = new List<AssignmentStatus>();
        public Dictionary<string, string> EntityNames { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> CustomFields { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> Settings { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> Resources { get; set; } = new Dictionary<string, string>();

        public static PortfolioData Load(string dataFile)
        {
            return Json.Create().Deserialize<PortfolioData>(File.ReadAllText(dataFile));
        }

        public DataUser FindUser(int userID)
        {
            return Users.FirstOrDefault(u => u.UserID == userID);
        }

        public DataProject FindProject(int projectID)
        {
            var project = Projects.FirstOrDefault(p => p.ID == projectID);
            if (project == null)
            {
                throw new InvalidOperationException(string.Format("Project {0} does not exist.", projectID));
            }
            return project;
        }

        /// <summary>
        /// Finds a deliverable (isDeliverable) or an activity by id, with the phase and project that hold it.
        /// </summary>
        public DataItem FindItem(int id, bool isDeliverable, out DataProject project, out DataPhase phase, out DataItem deliverable)
        {
            foreach (var p in Projects)
                foreach (var ph in p.Phases)
                    foreach (var d in ph.Deliverables)
                    {
                        var item = isDeliverable ? (d.ID == id ? d : null) : d.Activities.FirstOrDefault(a => a.ID == id);
                        if (item != null)
                        {
                            project = p;
                            phase = ph;
                            deliverable = d;
                            return item;
                        }
                    }

            throw new InvalidOperationException(string.Format("{0} {1} does not exist.", isDeliverable ? "Deliverable" : "Activity", id));
        }

        public static DateTime? ParseDate(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            return DateTime.SpecifyKind(DateTime.Parse(value, CultureInfo.InvariantCulture), DateTimeKind.Utc);
        }

        public static string FormatDate(DateTime? value)
        {
            return value == null ? null : value.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }

    public sealed class DataUser
    {
        public int UserID { get; set; }
        public string Name { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string EmailAddress { get; set; }
    }

    public sealed class DataProject
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public List<int> OwnerIDs { get; set; } = new List<int>();
        public List<int> TeamIDs { get; set; } = new List<int>();
        public bool IsClosed { get; set; }
        public List<DataPhase> Phases { get; set; } = new List<DataPhase>();
        /// <summary>Tasks of uploaded plans that the server does not own, keyed by their upper-case system name.</summary>
        public Dictionary<string, NonWelvatorTaskData> NonWelvatorTasks { get; set; } = new Dictionary<string, NonWelvatorTaskData>();

        public bool IsOwner(int userID)
        {
            return OwnerIDs.Contains(userID);
        }

        public bool IsTeamMember(int userID)
        {
            return OwnerIDs.Contains(userID) || TeamIDs.Contains(userID);
        }
    }

    public sealed class DataPhase
    {
        public int ID { get; set; }
        public string StageSystemName { get; set; }
        public string StageName { get; set; }
        public string GateSystemName { get; set; }
        public string GateName { get; set; }
        public bool IsStageLocked { get; set; }
        public string GateStartDate { get; set; }
        public string GateFinishDate { get; set; }
        public string GateDeadline { get; set; }
        public List<DataItem> Deliverables { get; set; } = new List<DataItem>();
    }

    /// <summary>
    /// A deliverable (with its activities) or an activity, as the server keeps it.
    /// </summary>
    public sealed class DataItem
    {
        public int ID { get; set; }
        public string SystemName { get; set; }
        public string Name { get; set; }
        public int TemplateType { get; set; }
        public int OwnerID { get; set; }
        public int StatusCode { get; set; }
        public string StatusNotes { get; set; }
        public string StartDate { get; set; }
        public string FinishDate { get; set; }
        public string Deadline { get; set; }
        public bool CanPublish { get; set; }
        public bool CanSaveToWelvator { get; set; }
        public bool PublishByDefault { get; set; }
        public bool CanMarkAsComplete { get; set; }
        public bool EnableMacros { get; set; }
        public bool IsEnroute { get; set; }
        public bool WasRoutedAndCompleted { get; set; }
        public bool RoutingEnabled { get; set; }
        public bool NotRequiredEnabled { get; set; }
        public bool NotRequired { get; set; }
        public bool HasWorkflow { get; set; }
        public int WorkflowID { get; set; }
        public int WorkflowStatus { get; set; }
        public bool WorkflowRequireActivitiesComplete { get; set; }
        public List<DataItem> Activities { get; set; } = new List<DataItem>();
    }

    /// <summary>
    /// A file version the server received: a plan from the MS Project add-in or a document from the Office add-in.
    /// </summary>
    public sealed class DocumentVersion
    {
        public int ID { get; set; }
        public int ProjectID { get; set; }
        public bool IsDeliverable { get; set; }
        public int DocumentID { get; set; }
        public string FileName { get; set; }
        public byte[] Content { get; set; }
        public int UserID { get; set; }
        public string Author { get; set; }
        public string Comments { get; set; }
        public bool Published { get; set; }
        public int StatusCode { get; set; }
        public string StatusNotes { get; set; }
        /// <summary>The plan's tasks as uploaded (MS Project only).</summary>
        public ProjectTaskData Tasks { get; set; }
    }
}
