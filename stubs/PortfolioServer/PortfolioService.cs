// Stand-in for the portfolio server's project integration service (010's IProjectIntegrationService) and for
// the Office integration calls of the 004 add-in, working in memory on the data file's content: uploads,
// team changes and new document versions are kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using Brametix.Elvabex.Contracts;
using Brametix.Global.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Errors;

namespace StandIn.PortfolioServer
{
    public sealed class PortfolioService : IProjectIntegrationService
    {
        private int _nextVersionID = 1;

        public PortfolioService(PortfolioData data)
        {
            Data = data;
            Requestor = data.Users.FirstOrDefault();
        }

        public PortfolioData Data { get; private set; }

        /// <summary>The user the current call runs for (the Basic user, or the data file's first user).</summary>
        public DataUser Requestor { get; set; }

        /// <summary>Every version received, in order.</summary>
        public List<DocumentVersion> Versions { get; } = new List<DocumentVersion>();

        /// <summary>Files uploaded to the transfer folder and not yet saved as a version, by subfolder.</summary>
        public Dictionary<string, DocumentVersion> Transfers { get; } = new Dictionary<string, DocumentVersion>();

        /// <summary>AddUserAccessLog calls: IP address, language, user agent.</summary>
        public List<string[]> AccessLog { get; } = new List<string[]>();

        private int RequestorID
        {
            get { return Requestor == null ? 0 : Requestor.UserID; }
        }

        #region IProjectIntegrationService

        public void AddUserAccessLog(string IPAddress, string language, string userAgent)
        {
            AccessLog.Add(new[] { IPAddress, language, userAgent });
        }

        public ProcessModelData GetProcessModelTree(int processModelID)
        {
            var model = Data.ProcessModels.FirstOrDefault(m => m.ID == processModelID);
            if (model == null)
            {
                throw new InvalidOperationException(string.Format("Process model {0} does not exist.", processModelID));
            }
            return model;
        }

        public ProcessModelData[] GetProcessModels(string searchString)
        {
            return Data.ProcessModels.Where(m => Matches(m.Name, searchString)).ToArray();
        }

        public ProjectTaskData GetProjectTasks(int projectID, int projectDocumentItemID, bool isDeliverable)
        {
            var project = Data.FindProject(projectID);
            var tasks = new ProjectTaskData { ID = project.ID, Name = project.Name };

            foreach (var phase in project.Phases)
            {
                if (!string.IsNullOrEmpty(phase.StageSystemName))
                {
                    tasks.Stages[phase.StageSystemName] = new StageTaskData { SystemName = phase.StageSystemName, Name = phase.StageName, PhaseID = phase.ID };
                }
                if (!string.IsNullOrEmpty(phase.GateSystemName))
                {
                    tasks.Gates[phase.GateSystemName] = new GateTaskData
                    {
                        SystemName = phase.GateSystemName,
                        Name = phase.GateName,
                        PhaseID = phase.ID,
                        StartDate = PortfolioData.ParseDate(phase.GateStartDate),
                        FinishDate = PortfolioData.ParseDate(phase.GateFinishDate),
                        Deadline = PortfolioData.ParseDate(phase.GateDeadline)
                    };
                }

                foreach (var deliverable in phase.Deliverables)
                {
                    tasks.Deliverables[deliverable.SystemName] = new DeliverableTaskData
                    {
                        ID = deliverable.ID,
                        SystemName = deliverable.SystemName,
                        Name = deliverable.Name,
                        ParentID = phase.ID,
                        StartDate = PortfolioData.ParseDate(deliverable.StartDate),
                        FinishDate = PortfolioData.ParseDate(deliverable.FinishDate),
                        Deadline = PortfolioData.ParseDate(deliverable.Deadline),
                        UserID = deliverable.OwnerID,
                        UserName = UserName(deliverable.OwnerID),
                        StatusCode = deliverable.StatusCode,
                        StatusName = StatusName(deliverable.StatusCode),
                        StatusNotes = deliverable.StatusNotes,
                        RoutingEnabled = deliverable.RoutingEnabled,
                        NotRequiredEnabled = deliverable.NotRequiredEnabled,
                        HasWorkflow = deliverable.HasWorkflow,
                        WorkflowRequireActivitiesComplete = deliverable.WorkflowRequireActivitiesComplete
                    };

                    foreach (var activity in deliverable.Activities)
                    {
                        tasks.Activities[activity.SystemName] = new ActivityTaskData
                        {
                            ID = activity.ID,
                            SystemName = activity.SystemName,
                            ParentID = deliverable.ID,
                            Name = activity.Name,
                            StartDate = PortfolioData.ParseDate(activity.StartDate),
                            FinishDate = PortfolioData.ParseDate(activity.FinishDate),
                            Deadline = PortfolioData.ParseDate(activity.Deadline),
                            UserID = activity.OwnerID,
                            UserName = UserName(activity.OwnerID),
                            StatusCode = activity.StatusCode,
                            StatusName = StatusName(activity.StatusCode),
                            StatusNotes = activity.StatusNotes,
                            NotRequired = activity.NotRequired,
                            HasWorkflow = activity.HasWorkflow
                        };
                    }
                }
            }

            foreach (var task in project.NonWelvatorTasks)
            {
                tasks.NonWelvatorTasks[task.Key] = task.Value;
            }

            return tasks;
        }

        public int UploadProjectTasks(byte[] projectFile, string fileName, int documentDeliverableID, int documentActivityID, string author, string comments, bool publishDocument, int statusCode, string statusComments, ProjectTaskData taskData)
        {
            bool isDeliverable = documentActivityID <= 0;
            DataProject project;
            DataPhase phase;
            DataItem deliverable;
            var item = Data.FindItem(isDeliverable ? documentDeliverableID : documentActivityID, isDeliverable, out project, out phase, out deliverable);
            CheckCanAddVersion(item, project);

            if (taskData != null)
            {
                ApplyTasks(project, taskData);
            }

            if (statusCode > 0)
            {
                item.StatusCode = statusCode;
            }
            item.StatusNotes = statusComments;

            return AddVersion(new DocumentVersion
            {
                ProjectID = project.ID,
                IsDeliverable = isDeliverable,
                DocumentID = item.ID,
                FileName = fileName,
                Content = projectFile,
                Author = author,
                Comments = comments,
                Published = publishDocument,
                StatusCode = item.StatusCode,
                StatusNotes = statusComments,
                Tasks = taskData
            });
        }

        public UserData[] GetProjectTeamMembers(int projectID, int projectDocumentItemID, bool isDeliverable)
        {
            var project = Data.FindProject(projectID);
            return Data.Users.Where(u => project.IsTeamMember(u.UserID)).Select(u => ToUserData(u, project)).ToArray();
        }

        public UserData[] GetTeamMembers(int projectID, int projectDocumentItemID, bool isDeliverable, string searchString)
        {
            var project = Data.FindProject(projectID);
            return Data.Users.Where(u => Matches(u.Name, searchString)).Select(u => ToUserData(u, project)).ToArray();
        }

        public void UpdateProjectTeamMembers(int projectID, int projectDocumentItemID, bool isDeliverable, UserData[] teamMembers)
        {
            var project = Data.FindProject(projectID);
            // The add-in leaves the project owners out of the list it sends; they stay owners.
            project.TeamIDs = (teamMembers ?? new UserData[0]).Select(u => u.UserID).Where(id => !project.IsOwner(id) && Data.FindUser(id) != null).Distinct().ToList();
        }

        public Dictionary<string, string> GetProcessEntityNames()
        {
            return new Dictionary<string, string>(Data.EntityNames);
        }

        public List<AssignmentStatus> GetAssignmentStatusCodes()
        {
            return Data.StatusCodes.ToList();
        }

        public AssignmentData GetProjectAssignments(int projectID)
        {
            var project = Data.FindProject(projectID);
            var assignments = new AssignmentData
            {
                ProjectID = project.ID,
                ProjectName = project.Name,
                ProjectImage = Icon(Color.SteelBlue),
                StageImage = Icon(Color.SeaGreen)
            };

            foreach (var phase in project.Phases)
            {
                var phaseData = new AssigmentPhaseData { StageName = phase.StageName };
                foreach (var deliverable in phase.Deliverables)
                {
                    var deliverableData = new AssignmentItemData { ID = deliverable.ID, Name = deliverable.Name, IsDeliverable = true, TemplateType = deliverable.TemplateType };
                    foreach (var activity in deliverable.Activities)
                    {
                        deliverableData.Children.Add(new AssignmentItemData { ID = activity.ID, Name = activity.Name, IsDeliverable = false, TemplateType = activity.TemplateType });
                    }
                    phaseData.Deliverables.Add(deliverableData);
                }
                assignments.Phases.Add(phaseData);
            }

            return assignments;
        }

        public DeliverableData GetProjectDeliverable(int deliverableID)
        {
            DataProject project;
            DataPhase phase;
            DataItem deliverable;
            var item = Data.FindItem(deliverableID, true, out project, out phase, out deliverable);
            return new DeliverableData
            {
                ProjectID = project.ID,
                ProjectName = project.Name,
                ID = item.ID,
                Name = item.Name,
                StatusCode = item.StatusCode,
                StatusNotes = item.StatusNotes ?? string.Empty,
                IsRequestorDeliverableOwner = item.OwnerID == RequestorID,
                IsRequestorTeamMember = project.IsTeamMember(RequestorID),
                CanPublish = item.CanPublish,
                CanSaveToWelvator = item.CanSaveToWelvator,
                IsProjectClosed = project.IsClosed,
                IsStageLocked = phase.IsStageLocked,
                IsEnroute = item.IsEnroute,
                WasRoutedAndCompleted = item.WasRoutedAndCompleted,
                PublishByDefault = item.PublishByDefault,
                RequestorUser = ToUserData(Requestor, project),
                HasWorkflow = item.HasWorkflow,
                WorkflowStatus = item.WorkflowStatus,
                WorkflowID = item.WorkflowID
            };
        }

        public ActivityData GetProjectActivity(int activityID)
        {
            DataProject project;
            DataPhase phase;
            DataItem deliverable;
            var item = Data.FindItem(activityID, false, out project, out phase, out deliverable);
            return new ActivityData
            {
                ProjectID = project.ID,
                ProjectName = project.Name,
                DeliverableID = deliverable.ID,
                DeliverableName = deliverable.Name,
                WorkflowStatus = item.WorkflowStatus,
                ID = item.ID,
                Name = item.Name,
                StatusCode = item.StatusCode,
                StatusNotes = item.StatusNotes ?? string.Empty,
                IsRequestorActivityOwner = item.OwnerID == RequestorID,
                IsRequestorTeamMember = project.IsTeamMember(RequestorID),
                CanPublish = item.CanPublish,
                CanSaveToWelvator = item.CanSaveToWelvator,
                IsProjectClosed = project.IsClosed,
                IsStageLocked = phase.IsStageLocked,
                PublishByDefault = item.PublishByDefault,
                RequestorUser = ToUserData(Requestor, project)
            };
        }

        public Dictionary<string, string> GetCustomFields()
        {
            return new Dictionary<string, string>(Data.CustomFields);
        }

        #endregion

        #region Office integration (004)

        public DocumentViewModel GetAssignmentViewModel(int documentTypeId, int documentId)
        {
            if (documentTypeId != (int)DocumentType.Deliverable && documentTypeId != (int)DocumentType.Activity)
            {
                throw new InvalidOperationException(string.Format("Document type {0} cannot take versions here.", documentTypeId));
            }

            bool isDeliverable = documentTypeId == (int)DocumentType.Deliverable;
            DataProject project;
            DataPhase phase;
            DataItem deliverable;
            var item = Data.FindItem(documentId, isDeliverable, out project, out phase, out deliverable);
            var last = Versions.LastOrDefault(v => v.IsDeliverable == isDeliverable && v.DocumentID == documentId);

            return new DocumentViewModel
            {
                ProjectId = project.ID,
                DocumentId = item.ID,
                DocumentType = (DocumentType)documentTypeId,
                StatusTypeId = item.StatusCode,
                Filename = last == null ? null : last.FileName,
                Author = Requestor == null ? null : Requestor.Name,
                VersionComments = string.Empty,
                StatusNotes = item.StatusNotes,
                ProjectName = project.Name,
                DeliverableName = deliverable.Name,
                ActivityName = isDeliverable ? null : item.Name,
                MarkedAsComplete = item.StatusCode == 1,
                EnableMacros = item.EnableMacros,
                RequestorCanAddVersion = CanAddVersion(item, project),
                RequestorCanPublishVersion = item.CanPublish,
                AutomaticallySetPublishCheckbox = item.PublishByDefault,
                CanMarkAsComplete = item.CanMarkAsComplete
            };
        }

        public void Transfer(string subfolder, string fileName, byte[] content)
        {
            Transfers[subfolder ?? string.Empty] = new DocumentVersion { FileName = fileName, Content = content };
        }

        public DocumentViewModel SaveDocumentVersion(DocumentViewModel model, string subfolder)
        {
            bool isDeliverable = model.DocumentType == DocumentType.Deliverable;
            DataProject project;
            DataPhase phase;
            DataItem deliverable;
            var item = Data.FindItem(model.DocumentId, isDeliverable, out project, out phase, out deliverable);
            CheckCanAddVersion(item, project);

            DocumentVersion file;
            if (subfolder == null || !Transfers.TryGetValue(subfolder, out file))
            {
                throw new InvalidOperationException("No file was uploaded for this version.");
            }
            Transfers.Remove(subfolder);

            if (model.StatusTypeId > 0)
            {
                item.StatusCode = model.StatusTypeId;
            }
            item.StatusNotes = model.StatusNotes;

            AddVersion(new DocumentVersion
            {
                ProjectID = project.ID,
                IsDeliverable = isDeliverable,
                DocumentID = item.ID,
                FileName = model.Filename ?? file.FileName,
                Content = file.Content,
                Author = model.Author,
                Comments = model.VersionComments,
                Published = model.Published,
                StatusCode = item.StatusCode,
                StatusNotes = model.StatusNotes
            });

            return GetAssignmentViewModel((int)model.DocumentType, item.ID);
        }

        public string GetSetting(string key)
        {
            string value;
            return key != null && Data.Settings.TryGetValue(key, out value) ? value : string.Empty;
        }

        public List<KeyValue> GetResourceStrings()
        {
            return Data.Resources.Select(r => new KeyValue(r.Key, r.Value)).ToList();
        }

        /// <summary>Every deliverable and activity, as the Save To choice lists them.</summary>
        public List<DocumentViewModel> GetAssignments()
        {
            var deliverables = Data.Projects.SelectMany(p => p.Phases).SelectMany(p => p.Deliverables).ToList();
            return deliverables.Select(d => GetAssignmentViewModel((int)DocumentType.Deliverable, d.ID))
                .Concat(deliverables.SelectMany(d => d.Activities).Select(a => GetAssignmentViewModel((int)DocumentType.Activity, a.ID)))
                .ToList();
        }

        #endregion

        private bool CanAddVersion(DataItem item, DataProject project)
        {
            return item.CanSaveToWelvator && !project.IsClosed && (item.OwnerID == RequestorID || project.IsTeamMember(RequestorID));
        }

        private void CheckCanAddVersion(DataItem item, DataProject project)
        {
            if (!CanAddVersion(item, project))
            {
                throw new InvalidOperationException(string.Format("{0} may not add a version to '{1}'.", Requestor == null ? "Nobody" : Requestor.Name, item.Name));
            }
        }

        private int AddVersion(DocumentVersion version)
        {
            version.ID = _nextVersionID++;
            version.UserID = RequestorID;
            Versions.Add(version);
            return version.ID;
        }

        /// <summary>
        /// Takes the dates, statuses and owners of the uploaded plan's server tasks, and keeps its other tasks.
        /// </summary>
        private void ApplyTasks(DataProject project, ProjectTaskData taskData)
        {
            var items = project.Phases.SelectMany(p => p.Deliverables).SelectMany(d => new[] { d }.Concat(d.Activities)).ToList();

            foreach (var task in (taskData.Deliverables ?? new Dictionary<string, DeliverableTaskData>()).Values)
            {
                Apply(items.FirstOrDefault(i => i.SystemName == task.SystemName), task.StartDate ?? ParseTaskDate(task.StartDateString), task.FinishDate ?? ParseTaskDate(task.FinishDateString), task.Deadline ?? ParseTaskDate(task.DeadlineString), task.StatusCode, task.UserID);
            }
            foreach (var task in (taskData.Activities ?? new Dictionary<string, ActivityTaskData>()).Values)
            {
                Apply(items.FirstOrDefault(i => i.SystemName == task.SystemName), task.StartDate ?? ParseTaskDate(task.StartDateString), task.FinishDate ?? ParseTaskDate(task.FinishDateString), task.Deadline ?? ParseTaskDate(task.DeadlineString), task.StatusCode, task.UserID);
            }
            foreach (var gate in (taskData.Gates ?? new Dictionary<string, GateTaskData>()).Values)
            {
                var phase = project.Phases.FirstOrDefault(p => p.GateSystemName == gate.SystemName);
                if (phase != null)
                {
                    phase.GateStartDate = PortfolioData.FormatDate(gate.StartDate) ?? phase.GateStartDate;
                    phase.GateFinishDate = PortfolioData.FormatDate(gate.FinishDate) ?? phase.GateFinishDate;
                    phase.GateDeadline = PortfolioData.FormatDate(gate.Deadline);
                }
            }

            project.NonWelvatorTasks = (taskData.NonWelvatorTasks ?? new Dictionary<string, NonWelvatorTaskData>())
                .ToDictionary(t => t.Key.ToUpperInvariant(), t => t.Value);
        }

        private void Apply(DataItem item, DateTime? start, DateTime? finish, DateTime? deadline, int statusCode, int userID)
        {
            if (item == null)
            {
                return;
            }
            item.StartDate = PortfolioData.FormatDate(start) ?? item.StartDate;
            item.FinishDate = PortfolioData.FormatDate(finish) ?? item.FinishDate;
            item.Deadline = PortfolioData.FormatDate(deadline);
            if (statusCode > 0)
            {
                item.StatusCode = statusCode;
            }
            if (userID > 0 && Data.FindUser(userID) != null)
            {
                item.OwnerID = userID;
            }
        }

        /// <summary>The add-in sends deliverable and activity dates as "dd MM yyyy".</summary>
        private static DateTime? ParseTaskDate(string value)
        {
            DateTime date;
            return DateTime.TryParseExact(value, "dd MM yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }

        private string StatusName(int statusCode)
        {
            var status = Data.StatusCodes.FirstOrDefault(s => s.statusCode == statusCode);
            if (status == null)
            {
                return null;
            }
            string name;
            return Data.EntityNames.TryGetValue(status.systemName ?? string.Empty, out name) ? name : status.appName;
        }

        private string UserName(int userID)
        {
            var user = Data.FindUser(userID);
            return user == null ? null : user.Name;
        }

        private static UserData ToUserData(DataUser user, DataProject project)
        {
            if (user == null)
            {
                return new UserData();
            }
            return new UserData { UserID = user.UserID, Name = user.Name, Login = user.Login, EmailAddress = user.EmailAddress, IsProjectOwner = project.IsOwner(user.UserID) };
        }

        private static bool Matches(string name, string searchString)
        {
            return string.IsNullOrWhiteSpace(searchString) || (name ?? string.Empty).IndexOf(searchString.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static byte[] Icon(Color color)
        {
            using (var bitmap = new Bitmap(16, 16))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(color);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// What the Office add-in's Save Document dialog loads and sends (its Contracts.ViewModels.DocumentViewModel).
    /// </summary>
    public sealed class DocumentViewModel : ErrorResponse
    {
        public int ProjectId { get; set; }
        public int DocumentId { get; set; }
        public DocumentType DocumentType { get; set; }
        public int StatusTypeId { get; set; }
        public string Filename { get; set; }
        public string Author { get; set; }
        public string VersionComments { get; set; }
        public string StatusNotes { get; set; }
        public string DeliverableName { get; set; }
        public string ActivityName { get; set; }
        public string ProjectName { get; set; }
        public bool Published { get; set; }
        public bool MarkedAsComplete { get; set; }
        public bool EnableMacros { get; set; }
        public bool RequestorCanAddVersion { get; set; }
        public bool RequestorCanPublishVersion { get; set; }
        public bool AutomaticallySetPublishCheckbox { get; set; }
        public bool CanMarkAsComplete { get; set; }
    }
}
