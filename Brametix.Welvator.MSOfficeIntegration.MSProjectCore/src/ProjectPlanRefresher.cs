/*
 * Brings the open Microsoft Project plan into line with the project data fetched from the server.
 * The constructor reads the project ID and the owning ID from document custom properties.
 * RefreshProjectTasks then validates summary tasks, downloads tasks and team members, rebuilds the
 * status drop-down and walks every plan task. Plan tasks are matched to server entities by the USI
 * stored in a custom field. Matching tasks are updated in place, server items missing from the
 * plan are queued in InjectionList, and server-style tasks the server no longer knows are queued
 * in DeleteQueue. A USI-keyed task cache speeds up lookups during the walk, and both queues run
 * only after it, deletions first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Brametix.Global.Utilities;
using Brametix.Global.Utilities.ServiceModel;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Holds the state for one refresh of the active project. Build an instance with a session,
    /// then call RefreshProjectTasks. The internal lookup helpers need the task cache, which exists
    /// only once RefreshProjectPlan has run.
    /// </summary>
    internal sealed class ProjectPlanRefresher
    {
        private int _projectID = 0;
        /// <summary>
        /// The deliverable ID or the activity ID the document belongs to. SetProperties picks one,
        /// and _isDeliverable records which kind it is.
        /// </summary>
        private int _projectDocumentOwningID = 0;
        private bool _isDeliverable = false;
        private DeletionQueue _deleteQueue;
        private ProjectTaskData _welvatorData = null;
        private MSProjectSession _currentSession = null;
        /// <summary>
        /// Collects server items that have no plan task. Its queue is filled during the walk and
        /// processed at the end of RefreshProjectPlan.
        /// </summary>
        private InjectionQueue _injectionList = null;
        /// <summary>
        /// Team members keyed by UserID. This dictionary is empty until RefreshProjectTasks
        /// downloads the real list.
        /// </summary>
        private Dictionary<int, UserData> _teamMembers = null;

        /// <summary>
        /// Maps each non-empty USI to its plan task. The map is null until the first
        /// ClearTaskLookupCache call, filled for the duration of ProcessMSProjectData, and emptied
        /// again afterwards.
        /// </summary>
        private Dictionary<string, Task> _taskLookupCache = null;

        internal ProjectPlanRefresher(MSProjectSession session)
        {
            // Binds the session to the project that is active at construction time, so every later
            // task enumeration works on that project.
            session.CurrentProject = Globals.Application.ActiveProject;
            _currentSession = session;

            // Throws before any queue is built if the document lacks a positive project ID or a
            // positive owning ID.
            SetProperties();

            this._welvatorData = new ProjectTaskData();
            this._teamMembers = new Dictionary<int, UserData>();

            // The queue receives the empty team dictionary here. RefreshProjectTasks later swaps
            // in the downloaded one through InjectionList.TeamMembers.
            this._injectionList = new InjectionQueue(this.CurrentSession, this.TeamMembers);
            this._deleteQueue = new DeletionQueue(this.CurrentSession);
        }

        internal int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        internal int ProjectDocumentOwningID
        {
            get { return _projectDocumentOwningID; }
            set { _projectDocumentOwningID = value; }
        }

        internal bool IsDeliverable
        {
            get { return _isDeliverable; }
            set { _isDeliverable = value; }
        }

        internal DeletionQueue DeleteQueue
        {
            get { return _deleteQueue; }
            set { this._deleteQueue = value; }
        }

        internal ProjectTaskData WelvatorData
        {
            get { return _welvatorData; }
            set { this._welvatorData = value; }
        }

        internal InjectionQueue InjectionList
        {
            get { return this._injectionList; }
            set { this._injectionList = value; }
        }

        internal MSProjectSession CurrentSession
        {
            get { return this._currentSession; }
            set { this._currentSession = value; }
        }

        internal Dictionary<int, UserData> TeamMembers
        {
            get { return this._teamMembers; }
            set { this._teamMembers = value; }
        }

        /// <summary>
        /// Runs one full refresh. CheckProjectPlan comes first, so an invalid plan is rejected
        /// before any server call is made.
        /// </summary>
        internal void RefreshProjectTasks()
        {
            this.CheckProjectPlan();

            this.WelvatorData = this.GetWelvatorProjectData();
            this.TeamMembers = this.GetWelvatorTeamMembers();
            // The injection queue keeps its own reference to the team members, so it must be
            // pointed at the freshly downloaded dictionary before it processes items.
            this.InjectionList.TeamMembers = this.TeamMembers;

            this.PopulateWelvatorStatusDropDown();
            this.RefreshProjectPlan();
        }

        /// <summary>
        /// Rebuilds the status value list. It empties the list, makes sure entity names and status
        /// codes have been loaded from the server once per session, then adds one entry per status.
        /// </summary>
        private void PopulateWelvatorStatusDropDown()
        {
            this.ClearWelvatorStatusDropDown();

            string welvatorServerURI = this._currentSession.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_Server");

            if (!this.CurrentSession.EntityNamesRefreshed)
            {
                this.CurrentSession.UpdateEntityNameValues(welvatorServerURI);
            }

            if (!this.CurrentSession.StatusCodesRefreshed)
            {
                this.CurrentSession.UpdateStatusCodeValues(welvatorServerURI);
            }

            int index = 0;

            // List positions run from 1 upward in StatusCodes enumeration order. With three
            // statuses, their appName values land at positions 1, 2 and 3.
            foreach (AssignmentStatus status in this.CurrentSession.StatusCodes.Values)
            {
                index++;
                Globals.Application.CustomFieldValueListAdd(CustomFieldHelper.BuildWelvatorStatusDropDown(this.CurrentSession), status.appName, string.Empty, string.Empty, index, false);
            }
        }

        /// <summary>
        /// Copies the status name, looked up from the status code held in misc data, into the
        /// status field of each non-summary task that has a USI. Tasks whose code is zero or
        /// negative keep their current status.
        /// </summary>
        private void UpdateWelvatorStatusDropDown()
        {
            foreach (Task task in this.CurrentSession.CurrentProject.Tasks)
            {
                if (task != null && !string.IsNullOrEmpty(CustomFieldHelper.GetTaskUsi(this.CurrentSession, task)))
                {
                    dynamic rawSummaryFlag = task.Summary;

                    if (!(bool)rawSummaryFlag)
                    {
                        int statusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(this.CurrentSession, task);

                        if (statusCode > 0)
                        {
                            string statusName = RefreshHelper.GetWelvatorStatusNameFromStatusCode(statusCode, this.CurrentSession);
                            CustomFieldHelper.SetTaskStatus(this.CurrentSession, task, statusName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects the plan if any summary task carries a Deliverable, Activity or Gate entity type
        /// in its misc data. Every other entity type on a summary task passes.
        /// </summary>
        private void CheckProjectPlan()
        {
            foreach (Task task in this.CurrentSession.CurrentProject.Tasks)
            {
                if (task != null)
                {
                    dynamic summaryFlag = task.Summary;

                    if (summaryFlag)
                    {
                        WelvatorEntityType taskType = CustomFieldHelper.GetEntityTypeFromMiscData(this.CurrentSession, task);

                        switch (taskType)
                        {
                            case WelvatorEntityType.Deliverable:
                                throw new Global.Models.Domain.Exceptions.BrametixException("Invalid summary task");
                            case WelvatorEntityType.Activity:
                                throw new Global.Models.Domain.Exceptions.BrametixException("Invalid summary task");
                            case WelvatorEntityType.Gate:
                                throw new Global.Models.Domain.Exceptions.BrametixException("Invalid summary task");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the status value list by deleting position 1 over and over. The index stays at
        /// 1, so the loop ends only when the delete call throws once the list is empty, and the
        /// empty catch absorbs that exception.
        /// </summary>
        private void ClearWelvatorStatusDropDown()
        {
            short index = 1;

            try
            {
                while (index > 0)
                {
                    Globals.Application.CustomFieldValueListDelete(CustomFieldHelper.BuildWelvatorStatusDropDown(CurrentSession), index);
                }
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Collects the plan tasks that follow the starting task by task ID, up to and including
        /// the last child found by RefreshHelper. The list stays empty unless the starting USI
        /// contains "Stage" or "Deliverable".
        /// </summary>
        private List<Task> BuildDeleteTree(Task startingTask)
        {
            List<Task> deleteTasks = new List<Task>();

            string usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, startingTask);

            Task taskChild = RefreshHelper.FindLastChildTask(startingTask);
            int startingTaskID = 0;

            // In the stage branch, the starting task is looked up by USI on every iteration, and
            // the last child is added before the loop breaks.
            if (usi.Contains("Stage"))
            {
                foreach (Task pjTask in CurrentSession.CurrentProject.Tasks)
                {
                    startingTaskID = this.RetrieveTaskFromProject(usi).ID;

                    if(pjTask != null && pjTask.ID > startingTaskID)
                    {
                        if (pjTask == taskChild)
                        {
                            deleteTasks.Add(pjTask);
                            break;
                        }
                        deleteTasks.Add(pjTask);
                    }
                }
            }

            // In the deliverable branch, each qualifying task is added before the last-child test,
            // so the last child ends up in the list.
            if (usi.Contains("Deliverable"))
            {
                startingTaskID = this.RetrieveTaskFromProject(usi).ID;

                foreach (Task pjTask in this.CurrentSession.CurrentProject.Tasks)
                {
                    if(pjTask != null && pjTask.ID > startingTaskID)
                    {
                        deleteTasks.Add(pjTask);

                        if (pjTask == taskChild)
                        {
                            break;
                        }
                    }
                }    
            }
            return deleteTasks;
        }

        /// <summary>
        /// For each server activity, updates its plan task if the USI is present, or else queues it
        /// for injection as a non-summary activity.
        /// </summary>
        private void CheckActivities(List<ActivityTaskData> activityList)
        {
            foreach (ActivityTaskData activity in activityList)
            {
                if (this.TaskExistsInProjectPlan(activity.SystemName))
                {
                    this.UpdateProjectActivityTask(activity);
                }
                else
                {
                    this.MarkForInjection(activity, false, WelvatorEntityType.Activity);
                }
            }
        }

        private bool DeliverableExistsInWelvator(string usi)
        {
            if (this.WelvatorData.Deliverables.ContainsKey(usi))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Downloads the project's stages, deliverables, gates, activities and non-server tasks for
        /// the current project and owning ID. The server address comes from the ELVABEX_SYS_Server
        /// document property.
        /// </summary>
        private ProjectTaskData GetWelvatorProjectData()
        {
            string welvatorServerURI = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");

            ProjectIntegrationWebClient projectIntegrationService = new ProjectIntegrationWebClient(welvatorServerURI);
            return projectIntegrationService.GetProjectTasks(this.ProjectID, this.ProjectDocumentOwningID, this.IsDeliverable);
        }

        private bool GateExistsInWelvator(string usi)
        {
            if (this.WelvatorData.Gates.ContainsKey(usi))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the server deliverables whose ParentID equals the stage's PhaseID. The stage key
        /// must be present in Stages, or the indexer throws KeyNotFoundException.
        /// </summary>
        private List<DeliverableTaskData> GetWelvatorDeliverableListForStage(string usi)
        {
            var deliverables = new List<DeliverableTaskData>();
            var stageData = this.WelvatorData.Stages[usi];

            foreach (string key in this.WelvatorData.Deliverables.Keys)
            {
                var deliverableCandidate = this.WelvatorData.Deliverables[key];

                if (deliverableCandidate.ParentID == stageData.PhaseID)
                {
                    deliverables.Add(deliverableCandidate);
                }
            }

            return deliverables;
        }

        /// <summary>
        /// Returns the server gates whose PhaseID equals the stage's PhaseID. Gates link to a stage
        /// by PhaseID, while deliverables use ParentID.
        /// </summary>
        private List<GateTaskData> GetWelvatorGateListForStage(string usi)
        {
            var gates = new List<GateTaskData>();
            var stageData = this.WelvatorData.Stages[usi];

            foreach (string key in this.WelvatorData.Gates.Keys)
            {
                var gateCandidate = this.WelvatorData.Gates[key];

                if (gateCandidate.PhaseID == stageData.PhaseID)
                {
                    gates.Add(gateCandidate);
                }
            }

            return gates;
        }

        /// <summary>
        /// Builds the team member map keyed by UserID. Dictionary.Add throws ArgumentException if
        /// the server returns the same UserID twice.
        /// </summary>
        private Dictionary<int, UserData> GetWelvatorTeamMembers()
        {
            string welvatorServerURI = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");

            ProjectIntegrationWebClient projectIntegrationService = new ProjectIntegrationWebClient(welvatorServerURI);
            Dictionary<int, UserData> teamMembers = new Dictionary<int, UserData>();

            UserData[] teamMemberList = projectIntegrationService.GetProjectTeamMembers(this.ProjectID, this.ProjectDocumentOwningID, this.IsDeliverable);

            foreach (UserData user in teamMemberList)
            {
                teamMembers.Add(user.UserID, user);
            }

            return teamMembers;
        }

        /// <summary>
        /// Returns the server activities whose ParentID equals the given deliverable ID, in the
        /// enumeration order of the Activities dictionary.
        /// </summary>
        private List<ActivityTaskData> GetWelvatorActivityListForDeliverable(int deliverableID)
        {
            var activities = new List<ActivityTaskData>();

            foreach (string key in this.WelvatorData.Activities.Keys)
            {
                var activityCandidate = this.WelvatorData.Activities[key];

                if(activityCandidate.ParentID == deliverableID)
                {
                    activities.Add(activityCandidate);
                }
            }

            return activities;
        }

        /// <summary>
        /// Appends an item to the injection queue in call order. The same data item can be queued
        /// twice, once with isSummaryTask true and once with false, which UpdateDeliverable uses to
        /// create both the summary task and its detail task.
        /// </summary>
        private void MarkForInjection(DataContractBase dataToInject, bool isSummaryTask, WelvatorEntityType taskType)
        {
            InjectionItem taskToInject = new InjectionItem();

            taskToInject.DataItem = dataToInject;
            taskToInject.IsSummaryItem = isSummaryTask;
            taskToInject.ItemType = taskType;

            this.InjectionList.TaskQueue.Add(taskToInject);
        }

        /// <summary>
        /// Queues the task's outline children whose USI contains none of the listed markers, then
        /// queues the task itself last. Children that carry a marker are not queued from here.
        /// </summary>
        private void MarkForDeletion(Task taskToDelete)
        {
            foreach (Task subTask in taskToDelete.OutlineChildren)
            {
                if (subTask != null)
                {
                    string usi = CustomFieldHelper.GetTaskUsi(CurrentSession, subTask);

                    if (!usi.Contains("PMStage") && !usi.Contains("PMGate") && !usi.Contains("PMDeliverable") && !usi.Contains("PMActivity") && !usi.Contains("SummaryPM") && !usi.Contains("PLN"))
                    {
                        this.DeleteQueue.TaskQueue.Add(subTask);
                    }
                }
            }
            this.DeleteQueue.TaskQueue.Add(taskToDelete);
        }

        private bool NonWelvatorTaskExistsInWelvator(string guid)
        {
            // Non-server task keys are held in upper case, so the GUID is upper-cased before
            // lookup. UpdateNonWelvatorTaskFromTask does the same.
            if (this.WelvatorData.NonWelvatorTasks.ContainsKey(guid.ToUpper()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks every plan task and reconciles it with WelvatorData according to the entity type
        /// resolved from its USI. Activity tasks are not matched here; UpdateDeliverable reaches
        /// them through CheckActivities.
        /// </summary>
        private void ProcessMSProjectData()
        {
            // In a gate-first project, only the first gate in Gates enumeration order is checked
            // here. If its task is missing from the plan, it is queued for injection.
            if(RefreshHelper.IsGateFirstProject(this.WelvatorData))
            {
                string firstGateUSI = string.Empty;
                int indexTest = 0;

                foreach (string usi in this.WelvatorData.Gates.Keys)
                {
                    if (indexTest == 0)
                    {
                        GateTaskData gateData = this.WelvatorData.Gates[usi];
                        firstGateUSI = gateData.SystemName;

                        Task currentTask = RetrieveTaskFromProject(firstGateUSI);

                        if(currentTask == null)
                        {
                            this.MarkForInjection(gateData, false, WelvatorEntityType.Gate);
                        }
                    }

                    indexTest++;
                }
            }

            dynamic taskCount = this.CurrentSession.CurrentProject.Tasks.Count;
            int curTask = 0;

            foreach (Task currentTask in this.CurrentSession.CurrentProject.Tasks)
            {
                // Draws up to 50 dots as a progress bar. For example, with 100 tasks and 25
                // processed, 50*25/100 gives 12 dots.
                this.CurrentSession.CurrentProject.Application.StatusBar = new string('.', Convert.ToInt16(50 * curTask / taskCount));

                if (currentTask != null)
                {
                    // curTask counts only non-null tasks, so the project summary task is renamed
                    // exactly once, on the first real task.
                    if (curTask == 0)
                    {
                        this.CurrentSession.CurrentProject.ProjectSummaryTask.Name = this.WelvatorData.Name;
                    }
                    curTask++;

                    string usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask);

                    if (!string.IsNullOrEmpty(usi))
                    {
                        bool summaryTask = RefreshHelper.IsSummaryTask(usi);

                        WelvatorEntityType entityType = RefreshHelper.GetEntityType(usi, this.WelvatorData, this.CurrentSession);
                        switch (entityType)
                        {
                            case WelvatorEntityType.Stage:
                                if (summaryTask)
                                {
                                    if (this.StageExistsInWelvator(usi))
                                    {
                                        this.UpdateStage(currentTask);
                                    }
                                }
                                break;
                        }

                        if (entityType == WelvatorEntityType.Deliverable)
                        {
                            // A deliverable summary task is handled here only when its stage is
                            // absent from the plan. Deliverables under a stage that is in the plan
                            // are updated through UpdateStage instead.
                            if (summaryTask && !this.ParentTaskExistsInProjectPlan(usi) && this.DeliverableExistsInWelvator(usi.Replace("SummaryPM", "PM")))
                            {
                                this.UpdateDeliverableFromTask(currentTask);
                            }
                        }

                        if (entityType == WelvatorEntityType.NonWelvatorTask)
                        {
                            string refreshPlan = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen");

                            // During the initial download, non-server tasks are left as they are.
                            // Afterwards, a task the server no longer lists loses its server link
                            // but stays in the plan.
                            if (refreshPlan != "INITIALDOWNLOAD")
                            {
                                if (this.NonWelvatorTaskExistsInWelvator(usi))
                                {
                                    this.UpdateNonWelvatorTaskFromTask(currentTask);
                                }
                                else
                                {
                                    this.RemoveWelvatorAssociation(currentTask);
                                }
                            }
                        }

                        if (entityType == WelvatorEntityType.Gate)
                        {
                            if (this.GateExistsInWelvator(CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask)))
                            {
                                this.UpdateGateData(currentTask);
                            }
                        }

                        // A task whose entity type cannot be determined gets default non-server
                        // misc data. Outside the initial download, its owner is cleared as well.
                        if (entityType == WelvatorEntityType.NonDeterminable && CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen") == "INITIALDOWNLOAD")
                        {
                            if (!string.IsNullOrEmpty(usi))
                            {
                                CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData());
                            }
                        }
                        else if (entityType == WelvatorEntityType.NonDeterminable && CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen") != "INITIALDOWNLOAD")
                        {
                            if (!string.IsNullOrEmpty(usi))
                            {
                                CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData());
                                CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, string.Empty);
                            }
                        }

                        if (entityType == WelvatorEntityType.NonDeterminable)
                        {
                            // An undeterminable task whose USI still carries a server-style marker
                            // is queued for deletion together with its unmarked outline children.
                            if (usi.Contains("PMStage") ||
                                usi.Contains("PMDeliverable") ||
                                usi.Contains("PMActivity") ||
                                usi.Contains("SummaryPMDeliverable") ||
                                usi.Contains("PMGate") ||
                                usi.Contains("ProjectActivity") || 
                                usi.Contains("PLN"))
                            {
                                this.MarkForDeletion(currentTask);
                            }
                        }
                    }
                }
            }

            // Clears the progress dots once every task has been seen.
            this.CurrentSession.CurrentProject.Application.StatusBar = "";
        }

        /// <summary>
        /// Detaches a task from the server by blanking all five custom fields. The task itself
        /// stays in the plan.
        /// </summary>
        private void RemoveWelvatorAssociation(Task task)
        {
            CustomFieldHelper.SetTaskUsi(this.CurrentSession, task, string.Empty);
            CustomFieldHelper.SetTaskOwner(this.CurrentSession, task, string.Empty);
            CustomFieldHelper.SetTaskStatus(this.CurrentSession, task, string.Empty);
            CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, task, string.Empty);
            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, task, string.Empty);
        }

        /// <summary>
        /// Order matters here. The task cache and the property cache are filled before the walk.
        /// The cache is cleared before the queues run because deletions and injections change the
        /// task set, so later lookups scan the live project instead. Deletions run before
        /// injections.
        /// </summary>
        private void RefreshProjectPlan()
        {
            try
            {
                PopulateTaskLookupCache(this.CurrentSession);
                this.CurrentSession.CustomProperties.PopulateCustomDocumentPropertyCache();

                // The missing-row-ID check on the session is switched off only while the walk
                // runs, and the finally block restores it even if the walk throws.
                this._currentSession.DisableMissingTaskRowIdCheck = true;

                this.ProcessMSProjectData();

                this._currentSession.DisableMissingTaskRowIdCheck = false;

                ClearTaskLookupCache();

                this.DeleteQueue.Process();
                this.InjectionList.Process(this.WelvatorData, this.CurrentSession.CurrentProject.Tasks);
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                // Resets the flag and both caches whether or not processing succeeded.
                this._currentSession.DisableMissingTaskRowIdCheck = false;

                ClearTaskLookupCache();
                this.CurrentSession.CustomProperties.ClearCustomDocumentPropertyCache();
            }
        }

        private bool StageExistsInWelvator(string usi)
        {
            if (this.WelvatorData.Stages.ContainsKey(usi))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the IDs from document custom properties. If ELVABEX_SYS_DeliverableID is 12 and
        /// ELVABEX_SYS_ActivityID is 0, the owning ID is 12 and IsDeliverable is true. If the
        /// activity ID is 7, it becomes the owning ID and IsDeliverable is false, even when a
        /// deliverable ID is also set.
        /// </summary>
        private void SetProperties()
        {
            int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
            if (projectID <= 0)
            {
                throw new Exception(Properties.Resources.InvalidProjectIDMessage);
            }
            this.ProjectID = projectID;

            int deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            int activityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");

            if (deliverableID <= 0 && activityID <= 0)
            {
                throw new Exception(Properties.Resources.IndeterminableOwningIDMessage);
            }
            this.ProjectDocumentOwningID = deliverableID;
            if (activityID > 0)
            {
                this.IsDeliverable = false;
                this.ProjectDocumentOwningID = activityID;
                return;
            }
            this.IsDeliverable = true;
        }

        private void UpdateStage(Task currentTask)
        {
            string taskUSI = CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask);
            // Deliverables are reconciled before gates, and each deliverable reconciles its own
            // activities.
            List<DeliverableTaskData> deliverableList = this.GetWelvatorDeliverableListForStage(taskUSI);

            // The stage key is the USI of the plan task itself, so the stage must exist in
            // WelvatorData.Stages. ProcessMSProjectData checks this before calling.
            currentTask.SetField(PjField.pjTaskName, this.WelvatorData.Stages[taskUSI].Name);
            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildStageMiscData());

            foreach (DeliverableTaskData deliverable in deliverableList)
            {
                UpdateDeliverable(deliverable);
            }

            List<GateTaskData> gateList = this.GetWelvatorGateListForStage(taskUSI);

            foreach (GateTaskData gate in gateList)
            {
                UpdateGate(gate);
            }

        }

        /// <summary>
        /// Queues the gate if its task is absent from the plan. Otherwise it rewrites name, dates
        /// and deadline, clears owner, status and notes, and marks the task as a milestone.
        /// </summary>
        private void UpdateGate(GateTaskData gate)
        {
            if (!this.TaskExistsInProjectPlan(gate.SystemName))
            {
                this.MarkForInjection(gate, false, WelvatorEntityType.Gate);
                return;
            }

            Task pjGateTask = this.RetrieveTaskFromProject(gate.SystemName);

            pjGateTask.SetField(PjField.pjTaskName, gate.Name);

            if (gate.StartDate != null)
            {
                // ToShortDateString follows the current culture, so Project must parse dates in
                // that same culture.
                pjGateTask.SetField(this.CurrentSession.StartField, gate.StartDate.Value.ToShortDateString());
            }

            if (gate.FinishDate != null)
            {
                pjGateTask.SetField(this.CurrentSession.FinishField, gate.FinishDate.Value.ToShortDateString());
            }

            // The deadline is cleared first, so a deadline removed on the server also disappears
            // from the plan.
            pjGateTask.SetField(PjField.pjTaskDeadline, null);
            if (gate.Deadline != null)
            {
                pjGateTask.SetField(PjField.pjTaskDeadline, gate.Deadline.Value.ToShortDateString());
            }

            CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjGateTask, "");
            CustomFieldHelper.SetTaskStatus(this.CurrentSession, pjGateTask, "");
            CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, pjGateTask, "");
            pjGateTask.SetField(PjField.pjTaskMilestone, "1");

            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, pjGateTask, CustomFieldHelper.BuildGateMiscData());
        }

        /// <summary>
        /// Called only after TaskExistsInProjectPlan has confirmed the activity's task exists.
        /// Fields are written in order, and the activity object itself is changed before its misc
        /// data is built last.
        /// </summary>
        private void UpdateProjectActivityTask(ActivityTaskData activity)
        {
            Task pjActivityTask = this.RetrieveTaskFromProject(activity.SystemName);
            
            if (!string.IsNullOrEmpty(activity.Name))
            {
                pjActivityTask.SetField(PjField.pjTaskName, activity.Name);
            }

            if (activity.StartDate != null)
            {
                pjActivityTask.SetField(this.CurrentSession.StartField, activity.StartDate.Value.ToShortDateString());
            }

            if (activity.FinishDate != null)
            {
                pjActivityTask.SetField(this.CurrentSession.FinishField, activity.FinishDate.Value.ToShortDateString());
            }

            pjActivityTask.SetField(PjField.pjTaskDeadline, null);
            if (activity.Deadline != null)
            {
                pjActivityTask.SetField(PjField.pjTaskDeadline, activity.Deadline.Value.ToShortDateString());
            }

            if (activity.StartDate != null && activity.FinishDate != null)
            {
                // Only the calendar date is compared. A start and finish at different times on the
                // same day give a duration of zero.
                if (activity.StartDate.Value.Date.Equals(activity.FinishDate.Value.Date))
                {
                    pjActivityTask.SetField(PjField.pjTaskDuration, "0");
                }
            }
            
            if (!string.IsNullOrEmpty(activity.StatusNotes))
            {
                // Line breaks in the notes become spaces, and the cleaned text is stored back on
                // the activity object.
                activity.StatusNotes = activity.StatusNotes.Replace("\r\n", " ");
                CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, pjActivityTask, activity.StatusNotes);
            }
            else
            {
                CustomFieldHelper.SetTaskStatusNotes(CurrentSession, pjActivityTask, string.Empty);
            }

            if (RefreshHelper.IsValidTeamMember(activity.UserID, this.TeamMembers))
            {
                if (!string.IsNullOrEmpty(activity.UserName))
                {
                    string userName = RefreshHelper.RemoveSpecialCharacters(activity.UserName);
                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjActivityTask, userName);

                    // The owner is added as a resource only when the task has no resources, so
                    // existing resource assignments are kept.
                    if (string.IsNullOrEmpty(pjActivityTask.ResourceNames))
                    {
                        pjActivityTask.SetField(PjField.pjTaskResourceNames, userName);
                    }
                }
                else
                {
                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjActivityTask, string.Empty);
                }
            }
            else
            {
                // For an owner who is not a team member, the activity is rewritten: a named owner
                // becomes UserID -1 with an empty name, and no owner becomes UserID 0 with the
                // name "[NONE]". These values then flow into BuildActivityMiscData.
                if (!string.IsNullOrEmpty(activity.UserName))
                {
                    activity.UserID = -1;
                    activity.UserName = string.Empty;

                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjActivityTask, string.Empty);
                }
                else
                {
                    activity.UserID = 0;
                    activity.UserName = "[NONE]";

                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjActivityTask, "[NONE]");
                }
            }

            if (!string.IsNullOrEmpty(activity.StatusName))
            {
                RefreshHelper.SetTaskStatus(this.CurrentSession, pjActivityTask, activity.StatusName, activity.StatusCode);

                // Percent complete follows the status: Completed or Not Required gives 100 and Not
                // Started gives 0. A custom code of 10000 or more takes percentComplete from its
                // StatusCodes entry, so such a code must be present there.
                if (activity.StatusName == this.CurrentSession.EntityNames.Values["Completed"] || activity.StatusName == this.CurrentSession.EntityNames.Values["Not Required"])
                {
                    pjActivityTask.SetField(PjField.pjTaskPercentComplete, "100");
                }
                else if (activity.StatusName == this.CurrentSession.EntityNames.Values["Not Started"])
                {
                    pjActivityTask.SetField(PjField.pjTaskPercentComplete, "0");
                }
                else if (activity.StatusCode >= 10000)
                {
                    var status = this.CurrentSession.StatusCodes.Values.FirstOrDefault(x => x.statusCode == activity.StatusCode);
                    pjActivityTask.SetField(PjField.pjTaskPercentComplete, status.percentComplete.ToString());
                }
            }

            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, pjActivityTask, CustomFieldHelper.BuildActivityMiscData(activity));
        }

        /// <summary>
        /// Applies the server gate matching the task's own USI. The caller has already confirmed
        /// the gate key exists.
        /// </summary>
        private void UpdateGateData(Task currentTask)
        {
            GateTaskData welvatorGate = this.WelvatorData.Gates[CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask)];

            currentTask.SetField(PjField.pjTaskName, welvatorGate.Name);

            if (welvatorGate.StartDate != null)
            {
                currentTask.SetField(this.CurrentSession.StartField, welvatorGate.StartDate.Value.ToShortDateString());
            }

            if (welvatorGate.FinishDate != null)
            {
                currentTask.SetField(this.CurrentSession.FinishField, welvatorGate.FinishDate.Value.ToShortDateString());
            }

            currentTask.SetField(PjField.pjTaskDeadline, null);
            if (welvatorGate.Deadline != null)
            {
                currentTask.SetField(PjField.pjTaskDeadline, welvatorGate.Deadline.Value.ToShortDateString());
            }

            CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, "");
            CustomFieldHelper.SetTaskStatus(this.CurrentSession, currentTask, "");
            CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, "");
            currentTask.SetField(PjField.pjTaskMilestone, "1");

            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildGateMiscData());
        }

        /// <summary>
        /// A summary task's USI is "Summary" followed by the deliverable's system name. For a
        /// system name starting with PM, replacing "SummaryPM" with "PM" gives back the deliverable
        /// key.
        /// </summary>
        private void UpdateDeliverableFromTask(Task currentTask)
        {
            string usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask);
            usi = usi.Replace("SummaryPM", "PM");

            DeliverableTaskData welvatorDeliverable = this.WelvatorData.Deliverables[usi];
            UpdateDeliverable(welvatorDeliverable);
        }

        /// <summary>
        /// Reconciles a deliverable's summary task and detail task. Each one is updated if present;
        /// if absent, it is queued for injection with the summary flag set for the summary task.
        /// The deliverable's activities are checked in all four cases, even when the deliverable
        /// task itself is only queued.
        /// </summary>
        private void UpdateDeliverable(DeliverableTaskData deliverable)
        {
            List<ActivityTaskData> actList = this.GetWelvatorActivityListForDeliverable(deliverable.ID);

            if (this.TaskExistsInProjectPlan("Summary" + deliverable.SystemName))
            {
                if (this.TaskExistsInProjectPlan(deliverable.SystemName))
                {
                    this.UpdateDeliverableSummaryTask(deliverable);
                    this.UpdateDeliverableTask(deliverable);

                    this.CheckActivities(actList);
                }
                else
                {
                    this.UpdateDeliverableSummaryTask(deliverable);
                    this.MarkForInjection(deliverable, false, WelvatorEntityType.Deliverable);
                    
                    this.CheckActivities(actList);
                }
            }
            else
            {
                if (!this.TaskExistsInProjectPlan(deliverable.SystemName))
                {
                    this.MarkForInjection(deliverable, true, WelvatorEntityType.Deliverable);
                    this.MarkForInjection(deliverable, false, WelvatorEntityType.Deliverable);

                    this.CheckActivities(actList);
                }
                else
                {
                    this.UpdateDeliverableTask(deliverable);

                    this.MarkForInjection(deliverable, true, WelvatorEntityType.Deliverable);
                    this.CheckActivities(actList);
                }
            }
        }

        /// <summary>
        /// Works like the deliverable update, with these differences: notes are left untouched when
        /// the server has none, the owner name is used without removing special characters, the
        /// status is set with code 0, and only Completed sets the percentage.
        /// </summary>
        private void UpdateNonWelvatorTaskFromTask(Task currentTask)
        {
            NonWelvatorTaskData welvatorNonWelvatorTask = this.WelvatorData.NonWelvatorTasks[CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask).ToUpper()];

            if (!string.IsNullOrEmpty(welvatorNonWelvatorTask.StatusNotes))
            {
                welvatorNonWelvatorTask.StatusNotes = welvatorNonWelvatorTask.StatusNotes.Replace("\r\n", " ");
                CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, welvatorNonWelvatorTask.StatusNotes);
            }

            currentTask.SetField(PjField.pjTaskDeadline, null);
            if (welvatorNonWelvatorTask.Deadline != null)
            {
                currentTask.SetField(PjField.pjTaskDeadline, welvatorNonWelvatorTask.Deadline.Value.ToShortDateString());
            }

            if (RefreshHelper.IsValidTeamMember(welvatorNonWelvatorTask.UserID, this.TeamMembers))
            {
                if (!string.IsNullOrEmpty(welvatorNonWelvatorTask.UserName))
                {
                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, welvatorNonWelvatorTask.UserName);

                    if (string.IsNullOrEmpty(currentTask.ResourceNames))
                    {
                        currentTask.SetField(PjField.pjTaskResourceNames, welvatorNonWelvatorTask.UserName);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(welvatorNonWelvatorTask.UserName))
                {
                    welvatorNonWelvatorTask.UserID = -1;
                    welvatorNonWelvatorTask.UserName = string.Empty;

                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, string.Empty);
                }
                else
                {
                    welvatorNonWelvatorTask.UserID = 0;
                    welvatorNonWelvatorTask.UserName = "[NONE]";

                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, "[NONE]");
                }
            }

            if (!string.IsNullOrEmpty(welvatorNonWelvatorTask.StatusName))
            {
                RefreshHelper.SetTaskStatus(this.CurrentSession, currentTask, welvatorNonWelvatorTask.StatusName, 0);

                if (welvatorNonWelvatorTask.StatusName == this.CurrentSession.EntityNames.Values["Completed"])
                {
                    currentTask.SetField(PjField.pjTaskPercentComplete, "100");
                }
            }

            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildNonWelvatorTaskMiscData(welvatorNonWelvatorTask));
        }

        /// <summary>
        /// Called only once the deliverable's task is known to exist in the plan. Unlike the
        /// activity update, it keeps existing notes when the server notes are empty, and it leaves
        /// the owner as it is when a valid team member has no name.
        /// </summary>
        private void UpdateDeliverableTask(DeliverableTaskData deliverable)
        {
            Task pjDeliverableTask = this.RetrieveTaskFromProject(deliverable.SystemName);
            
            if (!string.IsNullOrEmpty(deliverable.Name))
            {
                pjDeliverableTask.SetField(PjField.pjTaskName, deliverable.Name);
            }

            if (deliverable.StartDate != null)
            {
                pjDeliverableTask.SetField(this.CurrentSession.StartField, deliverable.StartDate.Value.ToShortDateString());
            }

            if (deliverable.FinishDate != null)
            {
                pjDeliverableTask.SetField(this.CurrentSession.FinishField, deliverable.FinishDate.Value.ToShortDateString());
            }

            pjDeliverableTask.SetField(PjField.pjTaskDeadline, null);
            if (deliverable.Deadline != null)
            {
                pjDeliverableTask.SetField(PjField.pjTaskDeadline, deliverable.Deadline.Value.ToShortDateString());
            }

            if (deliverable.StartDate != null && deliverable.FinishDate != null)
            {
                if (deliverable.StartDate.Value.Date.Equals(deliverable.FinishDate.Value.Date))
                {
                    pjDeliverableTask.SetField(PjField.pjTaskDuration, "0");
                }
            }

            if (!string.IsNullOrEmpty(deliverable.StatusNotes))
            {
                deliverable.StatusNotes = deliverable.StatusNotes.Replace("\r\n", " ");
                CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, pjDeliverableTask, deliverable.StatusNotes);
            }

            if (RefreshHelper.IsValidTeamMember(deliverable.UserID, this.TeamMembers))
            {
                if (!string.IsNullOrEmpty(deliverable.UserName))
                {
                    string userName = RefreshHelper.RemoveSpecialCharacters(deliverable.UserName);

                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjDeliverableTask, userName);

                    if (string.IsNullOrEmpty(pjDeliverableTask.ResourceNames))
                    {
                        pjDeliverableTask.SetField(PjField.pjTaskResourceNames, userName);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(deliverable.UserName))
                {
                    deliverable.UserID = -1;
                    deliverable.UserName = string.Empty;

                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjDeliverableTask, string.Empty);
                }
                else
                {
                    deliverable.UserID = 0;
                    deliverable.UserName = "[NONE]";

                    CustomFieldHelper.SetTaskOwner(this.CurrentSession, pjDeliverableTask, "[NONE]");
                }
            }

            if (!string.IsNullOrEmpty(deliverable.StatusName))
            {
                RefreshHelper.SetTaskStatus(this.CurrentSession, pjDeliverableTask, deliverable.StatusName, deliverable.StatusCode);

                if (deliverable.StatusName == this.CurrentSession.EntityNames.Values["Completed"] || deliverable.StatusName == CurrentSession.EntityNames.Values["Not Required"])
                {
                    pjDeliverableTask.SetField(PjField.pjTaskPercentComplete, "100");
                }
                else if (deliverable.StatusName == this.CurrentSession.EntityNames.Values["Not Started"])
                {
                    pjDeliverableTask.SetField(PjField.pjTaskPercentComplete, "0");
                }
                else if (deliverable.StatusCode >= 10000)
                {
                    var status = this.CurrentSession.StatusCodes.Values.FirstOrDefault(x => x.statusCode == deliverable.StatusCode);
                    pjDeliverableTask.SetField(PjField.pjTaskPercentComplete, status.percentComplete.ToString());
                }
            }

            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, pjDeliverableTask, CustomFieldHelper.BuildDeliverableMiscData(deliverable));
        }

        /// <summary>
        /// Renames the deliverable's summary task and gives it summary misc data. Dates and owner
        /// are left to the detail task.
        /// </summary>
        private void UpdateDeliverableSummaryTask(DeliverableTaskData deliverable)
        {
            Task pjDeliverableSummaryTask = this.RetrieveTaskFromProject("Summary" + deliverable.SystemName);
            pjDeliverableSummaryTask.SetField(PjField.pjTaskName, deliverable.Name);

            CustomFieldHelper.SetTaskMiscData(this.CurrentSession, pjDeliverableSummaryTask, CustomFieldHelper.BuildDeliverableSummaryMiscData());
        }

        /// <summary>
        /// Indexes every plan task that has a USI. A USI used by two tasks makes Dictionary.Add
        /// throw, which aborts RefreshProjectPlan.
        /// </summary>
        private void PopulateTaskLookupCache(MSProjectSession session)
        {
            ClearTaskLookupCache();

            string usi;

            foreach (Task task in session.CurrentProject.Tasks)
            {
                if (task != null)
                {
                    usi = CustomFieldHelper.GetTaskUsi(session, task);

                    if (!string.IsNullOrEmpty(usi))
                    {
                        this._taskLookupCache.Add(CustomFieldHelper.GetTaskUsi(session, task), task);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the cache on first use and empties it on every later call, so it is never null
        /// once this method has run.
        /// </summary>
        private void ClearTaskLookupCache()
        {
            if (this._taskLookupCache != null)
            {   
                this._taskLookupCache.Clear();
            }
            else
            {
                this._taskLookupCache = new Dictionary<string, Task>();
            }
        }

        /// <summary>
        /// Returns the cached task on a hit. Otherwise it scans the project through RefreshHelper,
        /// which handles USIs added after the cache was built or lookups made after it was cleared.
        /// </summary>
        internal Task RetrieveTaskFromProject(string usi)
        {
            if (this._taskLookupCache.ContainsKey(usi))
            {
                return this._taskLookupCache[usi];
            }

            return RefreshHelper.RetrieveTaskFromProject(usi, this.CurrentSession.CurrentProject.Tasks, this.CurrentSession);
        }

        /// <summary>
        /// While the cache holds entries, its answer is final and a miss means absent with no scan.
        /// When the cache is empty, the project is scanned instead.
        /// </summary>
        internal bool TaskExistsInProjectPlan(string usi)
        {
            if(this._taskLookupCache.Count > 0)
            {
                return this._taskLookupCache.ContainsKey(usi);
            }

            return RefreshHelper.TaskExistsInProjectPlan(usi, this.CurrentSession.CurrentProject.Tasks, this.CurrentSession);
        }

        /// <summary>
        /// Checks whether the task one level up is in the plan. For a deliverable summary task that
        /// is its stage; for a deliverable detail task, its summary task; for an activity, its
        /// deliverable's task. Any other entity type, or a key unknown to the server data, gives
        /// false.
        /// </summary>
        internal bool ParentTaskExistsInProjectPlan(string usi)
        {
            WelvatorEntityType entityType = RefreshHelper.GetEntityType(usi, this._welvatorData, this._currentSession);
            bool isSummaryItem = RefreshHelper.IsSummaryTask(usi);

            if (entityType == WelvatorEntityType.Deliverable)
            {
                if (isSummaryItem)
                {
                    usi = usi.Replace("SummaryPM", "PM");

                    if (this._welvatorData.Deliverables.ContainsKey(usi))
                    {
                        var deliverable = this._welvatorData.Deliverables[usi];
                        int stageID = deliverable.ParentID;

                        // A deliverable's ParentID is matched against each stage's PhaseID. The
                        // first matching stage that has a plan task ends the search.
                        foreach (string key in this._welvatorData.Stages.Keys)
                        {
                            var stage = this._welvatorData.Stages[key];
                            if (stage.PhaseID == stageID)
                            {
                                if (this.TaskExistsInProjectPlan(stage.SystemName))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (this._welvatorData.Deliverables.ContainsKey(usi))
                    {
                        var deliverable = this._welvatorData.Deliverables[usi];
                        if (this.TaskExistsInProjectPlan("Summary" + deliverable.SystemName))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (entityType == WelvatorEntityType.Activity && _welvatorData.Activities.ContainsKey(usi))
            {
                var activity = this._welvatorData.Activities[usi];
                int deliverableID = activity.ParentID;

                foreach (string key in this._welvatorData.Deliverables.Keys)
                {
                    var deliverable = this._welvatorData.Deliverables[key];
                    if (deliverable.ID == deliverableID)
                    {
                        if (this.TaskExistsInProjectPlan(deliverable.SystemName))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
