using System;
using System.Collections.Generic;
using System.Linq;
using Brametix.Elvabex.Contracts;
using Microsoft.Office.Interop.MSProject;
using Brametix.Global.Utilities.ServiceModel;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Brametix.Elvabex.AddIns.MSProject.Properties;

namespace Brametix.Elvabex.AddIns.MSProject
{
	internal sealed partial class ProjectPlanRefresher
	{
		#region internal variable declarations

		/// <summary>
		/// Must be greater than zero; SetProperties throws otherwise.
		/// </summary>
		private Int32 _projectID;
		/// <summary>
		/// Holds the activity ID when one is set, else the deliverable ID; IsDeliverable tells
		/// which.
		/// </summary>
		private Int32 _projectDocumentOwningID;
		private Boolean _isDeliverable;
		private DeletionQueue _deleteQueue;
		private ProjectTaskData _welvatorData;
		private MSProjectSession _currentSession;
		private InjectionQueue _injectionList;
		private Dictionary<Int32, UserData> _teamMembers;
		/// <summary>
		/// Keyed by task USI; empty outside RefreshProjectPlan, where it is filled before
		/// processing and cleared again in the finally block.
		/// </summary>
		private Dictionary<String, Task> _taskLookupCache;

		#endregion

		#region constructors

		/// <summary>
		/// Builds the refresher for the active project and reads the project and owning IDs at
		/// once, so a plan without valid IDs throws here before any refresh starts.
		/// </summary>
		internal ProjectPlanRefresher(MSProjectSession session)
		{
			// get a reference to the active project
			session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;

			// The session must be stored before SetProperties and the queues are built, because
			// later steps reach the project through CurrentSession.
			_currentSession = session;

			// set properties
			SetProperties();

			// instantiate Welvator data to refresh
			_welvatorData = new ProjectTaskData();

			// instantiate team members
			_teamMembers = new Dictionary<Int32, UserData>();

			// instantiate injection lists
			_injectionList = new InjectionQueue(session, this.TeamMembers);

			// instantite deletion lists
			_deleteQueue = new DeletionQueue(session);
		}

		#endregion

		#region properties

		internal Int32 ProjectID
		{
			get { return _projectID; }
			set { _projectID = value; }
		}

		internal Int32 ProjectDocumentOwningID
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
			set { _deleteQueue = value; }
		}

		internal ProjectTaskData WelvatorData
		{
			get { return _welvatorData; }
			set { _welvatorData = value; }
		}

		internal InjectionQueue InjectionList
		{
			get { return _injectionList; }
			set { _injectionList = value; }
		}

		internal MSProjectSession CurrentSession
		{
			get { return _currentSession; }
			set { _currentSession = value; }
		}

		internal Dictionary<Int32, UserData> TeamMembers
		{
			get { return _teamMembers; }
			set { _teamMembers = value; }
		}

		#endregion

		#region methods

		/// <summary>
		/// This method executes the refresh of MS Project from the Welvator feed.
		/// </summary>
		internal void RefreshProjectTasks()
		{
			// check the MS Project tasks for exceptions
			this.CheckProjectPlan();

			// retrieve the latest Welvator data
			this.WelvatorData = GetWelvatorProjectData();

			// retrieve the team members from Welvator
			this.TeamMembers = GetWelvatorTeamMembers();

			// ensure injection list is up to date
			this.InjectionList.TeamMembers = this.TeamMembers;

			// populate Welvator status drop down menu
			this.PopulateWelvatorStatusDropDown();

			// refresh the tasks in MS Project with the Welvator feed
			this.RefreshProjectPlan();
		}

		/// <summary>
		/// This method populates the drop down menu in MSProject for the Custom Welvator Status field so that all tasks will display the same list of Welvator Status options for deciding when work is starting or
		/// stopping using the Welvator Status field populated for tasks.
		/// </summary>
		private void PopulateWelvatorStatusDropDown()
		{
			// clear out current values in drop down
			ClearWelvatorStatusDropDown();

			// retrieve the server name
			string serverName = _currentSession.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_Server");

			// check to see if entity names data have been initialized in this session and if not bring it in from the Welvator server
			if (!CurrentSession.EntityNamesRefreshed)
			{
				// update entity names data values
				CurrentSession.UpdateEntityNameValues(serverName);
			}

			// check to see if status codes data have been initialized in this session and if not bring it in from the Welvator server
			if (!CurrentSession.StatusCodesRefreshed)
			{
				// update status codes data values
				CurrentSession.UpdateStatusCodeValues(serverName);
			}

			// cycle through status codes dictionary
			Int32 count = 0;
			// Each status is added at position count, starting at 1, so the pick list follows the
			// enumeration order of the status code dictionary.
			foreach (AssignmentStatus assignmentStatus in CurrentSession.StatusCodes.Values)
			{
				count++;

				// The list is cleared first, so repeated refreshes do not append duplicate
				// entries.
				Globals.ThisAddIn.Application.CustomFieldValueListAdd(CustomFieldHelper.BuildWelvatorStatusDropDown(this.CurrentSession), assignmentStatus.appName, String.Empty, String.Empty, count, false);
			}
		}

		/// <summary>
		/// Converts for display name to status name
		/// </summary>
		private void UpdateWelvatorStatusDropDown()
		{
			// Only non-summary tasks that carry a USI and a positive status code are converted;
			// the others keep their current status text.
			Int32 statusCode;
			string statusName;

			// cycle through tasks in the project
			foreach (Task task in this.CurrentSession.CurrentProject.Tasks)
			{
				// check for valid task
				if (task != null && !String.IsNullOrEmpty(CustomFieldHelper.GetTaskUsi(this.CurrentSession, task)))
				{
					// determine if the task is a summary task
					if (!task.Summary)
					{
						// retrieve the status code for the task
						statusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(this.CurrentSession, task);

						// check for valid status
						if (statusCode > 0)
						{
							// convert the status code to a status name
							statusName = RefreshHelper.GetWelvatorStatusNameFromStatusCode(statusCode, this.CurrentSession);

							// set the new status
							CustomFieldHelper.SetTaskStatus(this.CurrentSession, task, statusName);
						}
					}
				}
			}
		}

		/// <summary>
		/// This method executes a quick initial pass over the project plan data in MS Project to determine if there are any fatal flaws.
		/// </summary>
		private void CheckProjectPlan()
		{
			// cycle over tasks in the MSProject file
			foreach (Task currentTask in this.CurrentSession.CurrentProject.Tasks)
			{
				// Task collections can hold null entries for blank rows, so those are skipped.
				if (currentTask != null)
				{
					// determine the entity type of the current task
					WelvatorEntityType entityType = CustomFieldHelper.GetEntityTypeFromMiscData(this.CurrentSession, currentTask);

					// Deliverables, activities and gates must be plain tasks; finding any of them
					// as a summary task aborts the whole refresh before data is fetched.
					switch (entityType)
					{
						case (WelvatorEntityType.Deliverable):
							// check for summary task
							if (currentTask.Summary == true)
							{
								// a summary task with type deliverable is not permitted
								throw new ProxyException(ProxyExceptionCode.InvalidSummaryTask, new object[] { currentTask.ID, this.CurrentSession.EntityNames.Values["Welvator"] });
							}

							break;

						case (WelvatorEntityType.Activity):
							// check for summary task
							if (currentTask.Summary == true)
							{
								// a summary task with type activity is not permitted
								throw new ProxyException(ProxyExceptionCode.InvalidSummaryTask, new object[] { currentTask.ID, this.CurrentSession.EntityNames.Values["Welvator"] });
							}

							break;

						case (WelvatorEntityType.Gate):
							// check for summary task
							if (currentTask.Summary == true)
							{
								// a summary task with type gate is not permitted
								throw new ProxyException(ProxyExceptionCode.InvalidSummaryTask, new object[] { currentTask.ID, this.CurrentSession.EntityNames.Values["Welvator"] });
							}

							break;

						// Stages and other types may be summary tasks, so they pass unchecked.
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// This method clears out any current Welvator Status options in the drop-down field in the project plan.
		/// </summary>
		private void ClearWelvatorStatusDropDown()
		{
			// Deletion always targets index 1, and the loop ends only when the application throws
			// because the list is empty; the empty catch absorbs that throw.
			Int16 count = 1;

			// Any other failure raised while deleting is swallowed here as well.
			try
			{
				while (count > 0)
				{
					Globals.ThisAddIn.Application.CustomFieldValueListDelete(CustomFieldHelper.BuildWelvatorStatusDropDown(this.CurrentSession), count);
				}
			}
			catch { };
		}
		/// <summary>
		/// This recursive method determines that set of tasks we are going to delete from the current project plan based on the starting starting/parent task we have right-clicked on in the plan.
		/// </summary>
		/// <param name="startingTask">The task we have right-clicked on in the project plan.</param>
		/// <returns>The list of tasks to delete.</returns>
		private List<Task> BuildDeleteTree(Task startingTask)
		{
			// initialize return list
			List<Task> returnList = new List<Task>();

			// get the USI of the supplied task
			String usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, startingTask);

			// get the last child task of this subtree
			Task lastChildTask = RefreshHelper.FindLastChildTask(startingTask);

			// Tasks are taken in ID order after the starting task up to the last child of its
			// subtree, so the result depends on the plan's row order.
			Int32 targetTaskID = 0;

			// only init if USI contains Stage
			if (usi.Contains("Stage"))
			{
				// cycle through tasks in the project these are all the tasks to delete; build the delete queue
				foreach (Task loopTask in this.CurrentSession.CurrentProject.Tasks)
				{
					// The starting task is looked up again by USI on every pass, so it must be
					// present for the whole loop.
					targetTaskID = RetrieveTaskFromProject(usi).ID;

					if (loopTask != null && loopTask.ID > targetTaskID)
					{
						// check to see if we've gotten to the last task in the subtree
						// ReSharper disable PossiblyUnassignedProperty
						if (loopTask == lastChildTask)
						{
							// yes we have, add it and exit the build delete tree
							returnList.Add(loopTask);
							break;
						}
						// ReSharper restore PossiblyUnassignedProperty

						returnList.Add(loopTask);
					}
				}
			}

			// A USI can hold both words, in which case both branches run and add to the same list.
			if (usi.Contains("Deliverable"))
			{
				// get target (summary) task ID
				targetTaskID = RetrieveTaskFromProject(usi).ID;

				// cycle through tasks in the project these are all the tasks to delete; build the delete queue
				foreach (Task loopTask in this.CurrentSession.CurrentProject.Tasks)
				{
					// Null rows are skipped here, as in the stage branch above.
					if (loopTask != null && loopTask.ID > targetTaskID)
					{
						returnList.Add(loopTask);

						// ReSharper disable PossiblyUnassignedProperty
						if (loopTask == lastChildTask)
						// ReSharper restore PossiblyUnassignedProperty
						{
							break;
						}
					}
				}
			}

			return returnList;
		}

		/// <summary>
		/// This method checks Welvator Activities to see if any are marked for injection or updating
		/// </summary>
		/// <param name="activityList">List of activities to check</param>
		private void CheckActivities(List<ActivityTaskData> activityList)
		{
			// cycle through current set of deliverable activities
			foreach (ActivityTaskData activity in activityList)
			{
				// check for match
				if (this.TaskExistsInProjectPlan(activity.SystemName))
				{
					// update
					UpdateProjectActivityTask(activity);
				}
				else
				{
					// not found in plan, mark activity for injection
					MarkForInjection(activity, false, WelvatorEntityType.Activity);
				}
			}
		}

		/// <summary>
		/// This method determines whether the supplied usi represents a deliverable that exists in our list of deliverables to be injected from Welvator.
		/// </summary>
		/// <param name="usi">The unique USI for the task.</param>
		/// <returns>True when the deliverable exists, False otherwise.</returns>
		private bool DeliverableExistsInWelvator(String usi)
		{
			// check for match
			if (this.WelvatorData.Deliverables.ContainsKey(usi))
			{
				// Lookup is case-sensitive on the USI key as stored.
				return true;
			}

			return false;
		}

		/// <summary>
		/// This method issues a proxy call to retrieve the complete set of project information to be processed by the plan refresh.
		/// </summary>
		/// <returns>The complete set of project tasks with information to be injected/processed.</returns>
		private ProjectTaskData GetWelvatorProjectData()
		{
			// retrieve the server name
			string serverName = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");

			// create our proxy connection to the Welvator server
			var proxy = TransportServiceProxyBase<ProjectIntegrationProxy, IProjectIntegrationService>.CreateProxy(serverName, ProjectIntegrationProxy.ServiceName);

			// retrieve the set of data to refresh the plan
			ProjectTaskData taskData = new ProjectTaskData();

			// The empty instance above is replaced by the server result, which may be null if the
			// service returns none.
			taskData = proxy.GetProjectTasks(ProjectID, this.ProjectDocumentOwningID, this.IsDeliverable);

			return taskData;
		}

		/// <summary>
		/// This method determines whether the supplied gate usi represents a gate that exists in our list of gates to be injected from Welvator.
		/// </summary>
		/// <param name="usi">The unique USI for the task.</param>
		/// <returns>True when the gate exists, False otherwise.</returns>
		private bool GateExistsInWelvator(String usi)
		{
			// check for match
			if (this.WelvatorData.Gates.ContainsKey(usi))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// This method retrieves the complete set of deliverables for a given Welvator stage.
		/// </summary>
		/// <param name="usi">The USI of the Welvator stage for which to retrieve the set of deliverables.</param>
		/// <returns>The list of Welvator deliverables corresponding to the stage with the supplied USI.</returns>
		private List<DeliverableTaskData> GetWelvatorDeliverableListForStage(String usi)
		{
			// initialize return list
			List<DeliverableTaskData> returnList = new List<DeliverableTaskData>();

			// retrieve the Welvator stage record
			StageTaskData stage = this.WelvatorData.Stages[usi];

			// cycle through dictionary of all Welvator deliverable task data
			foreach (String dictKey in this.WelvatorData.Deliverables.Keys)
			{
				// retrieve the current Welvator deliverable task from the Welvator set
				DeliverableTaskData deliverable = this.WelvatorData.Deliverables[dictKey];

				// check to see if the parent ID of the deliverable corresponds to the current stage we are processing
				if (deliverable.ParentID == stage.PhaseID)
				{
					// add to our return list
					returnList.Add(deliverable);
				}
			}

			return returnList;
		}

		/// <summary>
		/// This method retrieves the complete set of gates for a given Welvator stage.
		/// </summary>
		/// <param name="usi">The UIS of the Welvator stage for which to retrieve the set of gates.</param>
		/// <returns>The list of Welvator gates corresponding to the supplied Welvator stage.</returns>
		private List<GateTaskData> GetWelvatorGateListForStage(String usi)
		{
			// initialize return list
			List<GateTaskData> returnList = new List<GateTaskData>();

			// retrieve the Welvator stage
			StageTaskData stage = this.WelvatorData.Stages[usi];

			// cycle through dictionary of all Welvator gate tasks that are too be injected
			foreach (String dictKey in this.WelvatorData.Gates.Keys)
			{
				// retrieve the current Welvator gate task from the Welvator injection set
				GateTaskData gate = this.WelvatorData.Gates[dictKey];

				// check to see if the welvator gate has a parent ID that matches the ID of the welvator stage we're processing
				if (gate.PhaseID == stage.PhaseID)
				{
					// add to our return list
					returnList.Add(gate);
				}
			}

			return returnList;
		}

		/// <summary>
		/// This method issues a proxy call to retreieve the team members associated with a given project plan from Welvator.
		/// </summary>
		/// <returns>The set of team members based on a given project.</returns>
		private Dictionary<Int32, UserData> GetWelvatorTeamMembers()
		{
			// retrieve the server name
			string serverName = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");

			// create our proxy connection to the Welvator server
			var proxy = TransportServiceProxyBase<ProjectIntegrationProxy, IProjectIntegrationService>.CreateProxy(serverName, ProjectIntegrationProxy.ServiceName);

			// retrieve the set of team members for the project
			UserData[] teamMembers = new UserData[0];

			// initialize return object
			Dictionary<Int32, UserData> returnObject = new Dictionary<Int32, UserData>();

			// Proxy failures are rethrown with a reset stack trace; other exceptions pass through
			// untouched.
			try
			{
				teamMembers = proxy.GetProjectTeamMembers(ProjectID, this.ProjectDocumentOwningID, this.IsDeliverable);
			}
			catch (ProxyException pex)
			{
				throw pex;
			}

			// A duplicate UserID in the server response makes Add throw, and the refresh stops.
			foreach (UserData teamMember in teamMembers)
			{
				// Team members are keyed by UserID, which the team member checks compare against.
				returnObject.Add(teamMember.UserID, teamMember);
			}

			return returnObject;
		}

		/// <summary>
		/// This method retrieves the complete set of activites for a given Welvator deliverable.
		/// </summary>
		/// <param name="deliverableID">The ID of the Welvator deliverable for which to retrieve the set of activities.</param>
		/// <returns>The list of Welvator activities corresponding to the deliverable with the supplied ID.</returns>
		private List<ActivityTaskData> GetWelvatorActivityListForDeliverable(Int32 deliverableID)
		{
			// initialize return list
			List<ActivityTaskData> returnList = new List<ActivityTaskData>();

			// cycle through dictionary of all Welvator activity task data
			foreach (String dictKey in this.WelvatorData.Activities.Keys)
			{
				// retrieve the current Welvator activity task from the Welvator set
				ActivityTaskData activity = this.WelvatorData.Activities[dictKey];

				// check to see if the parent ID of the activity corresponds to the current deliverable we are processing
				if (activity.ParentID == deliverableID)
				{
					// add to our return list
					returnList.Add(activity);
				}
			}

			return returnList;
		}

		/// <summary>
		/// This method handles tasks that have been marked for injection into the MS Project plan.
		/// </summary>
		/// <param name="dataToInject">The set of Welvator data to inject into the MS Project plan.</param>
		/// <param name="isSummaryTask"> True if the task is to be marked as a summary task, False otherwise.</param>
		/// <param name="taskType">The type of Welvator task to inject.</param>
		private void MarkForInjection(DataContractBase dataToInject, bool isSummaryTask, WelvatorEntityType taskType)
		{
			// create new injection item
			InjectionItem newInjectionItem = new InjectionItem();

			// assign data item
			newInjectionItem.DataItem = dataToInject;

			// assign summary item flag
			newInjectionItem.IsSummaryItem = isSummaryTask;

			// assign item type
			newInjectionItem.ItemType = taskType;

			// add to our injection list
			this.InjectionList.TaskQueue.Add(newInjectionItem);
		}

		/// <summary>
		/// This method handles tasks that have been marked for deletion from the current MS Project plan.
		/// </summary>
		/// <param name="taskToDelete">The given task to delete from the plan.</param>
		private void MarkForDeletion(Task taskToDelete)
		{
			// Children that carry an Welvator USI marker are left out; only the parent and plain
			// user tasks are queued for deletion.
			String USI;

			// Only direct outline children are checked, not deeper descendants.
			foreach (Task childTask in taskToDelete.OutlineChildren)
			{
				if (childTask != null)
				{
					USI = CustomFieldHelper.GetTaskUsi(this.CurrentSession, childTask);
					if (!USI.Contains("PMStage") && !USI.Contains("PMGate") && !USI.Contains("PMDeliverable") && !USI.Contains("PMActivity") && !USI.Contains("SummaryPM"))
					{
						DeleteQueue.TaskQueue.Add(childTask);
					}
				}
			}

			// The parent goes last, after its non-Welvator children.
			DeleteQueue.TaskQueue.Add(taskToDelete);
		}

		/// <summary>
		/// This method determines whether the supplied non Welvator task represents a task that exists in our list of non Welvator tasks from Welvator.
		/// </summary>
		/// <param name="guid">The unique USI for the task.</param>
		/// <returns>True when the task exists, False otherwise.</returns>
		private bool NonWelvatorTaskExistsInWelvator(String guid)
		{
			// check for match
			if (this.WelvatorData.NonWelvatorTasks.ContainsKey(guid.ToUpper()))
			{
				// Keys are matched in upper case, so task GUIDs are compared without regard to
				// case.
				return true;
			}

			return false;
		}

		/// <summary>
		/// This method refreshes the existing project plan with the MS Project data loaded; updates the MS Project plan.
		/// </summary>
		private void ProcessMSProjectData()
		{
			// check to see if this is an Initial download of the plan
			if (RefreshHelper.IsGateFirstProject(this.WelvatorData))
			{
				// check the current set of gates against the current set of tasks and inject the first task of the progression as a starting point into the plan
				// set this value to an empty string
				string firstGateUSI = String.Empty;

				// Only the first gate in dictionary order is seeded, and only when no task in the
				// plan has its USI yet.
				Int32 outerCount = 0;
				foreach (String dictKey in this.WelvatorData.Gates.Keys)
				{
					// The counter keeps counting past the first gate, so later gates are read but
					// never used.
					if (outerCount == 0)
					{
						// retrieve the current Welvator gate task from the Welvator injection set
						GateTaskData gate = this.WelvatorData.Gates[dictKey];

						// set the first gate name variable
						firstGateUSI = gate.SystemName;

						// check for match
						if (this.RetrieveTaskFromProject(firstGateUSI) == null)
						{
							// not found in project plan, mark for injection
							this.MarkForInjection(gate, false, WelvatorEntityType.Gate);
						}
					}

					outerCount++;
				}
			}

			// Counts only non-null tasks, so the progress bar may stop short of 50 dots.
			Int32 count = 0;

			// Read once before the loop; the task collection must not change while it runs.
			Int32 taskCollectionCount = this.CurrentSession.CurrentProject.Tasks.Count;

			// cycle through project tasks referenced in the supplied list of tasks
			foreach (Task currentTask in this.CurrentSession.CurrentProject.Tasks)
			{
				// Progress from 0 to 50 dots; for 200 tasks with count 100 the bar shows
				// (50*100)/200 = 25. An empty plan never gets here because the loop does not run.
				this.CurrentSession.CurrentProject.Application.StatusBar = new String('.', Convert.ToInt16((50 * count) / taskCollectionCount));

				// check for valid task
				if (currentTask != null)
				{
					// check to see if we are on the very first task in the MS Project file
					if (count == 0)
					{
						// set the name of the project summary task to the name of the project
						this.CurrentSession.CurrentProject.ProjectSummaryTask.Name = this.WelvatorData.Name;
					}

					// The project summary name is set only on the first non-null task.
					count++;

					// retrieve the USI for the current task
					string usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask);

					// can't process nulls
					if (!String.IsNullOrEmpty(usi))
					{
						// determine whether the EntityTypes are summary tasks
						bool isSummaryTask = RefreshHelper.IsSummaryTask(usi);

						// determine the entity type of the current task
						WelvatorEntityType entityType = RefreshHelper.GetEntityType(usi, this.WelvatorData, this.CurrentSession);

						// check what kind of EntityType we are handling
						switch (entityType)
						{
							// Only summary stage tasks found in the server data are updated; the
							// rest are left unchanged.
							case (WelvatorEntityType.Stage):

								// check for a summary task
								if (isSummaryTask)
								{
									// check for injection item queue
									if (StageExistsInWelvator(usi))
									{
										// update the stage and any underlying children
										this.UpdateStage(currentTask);
									}
								}

								break;

							// The summary USI is turned into the deliverable USI by swapping
							// SummaryPM for PM before the lookup.
							case (WelvatorEntityType.Deliverable):

								// check first for a summary deliverable task
								if (isSummaryTask)
								{
									// make sure this task actually exists in the current Welvator deliverable list and there isn't already a summary parent by the same name
									if (!ParentTaskExistsInProjectPlan(usi) && DeliverableExistsInWelvator(usi.Replace("SummaryPM", "PM")))
									{
										// there is no parent task yet for this group of deliverable tasks, update with summary deliverable task
										UpdateDeliverableFromTask(currentTask);
									}
								}

								break;

							case (WelvatorEntityType.NonWelvatorTask):

								// the task can have an Welvator entity type of "NonWelvatorTask", because we still need to process it as a task fector since we can't really determine at the
								// time of injection whether it truly is an exact match with the Welvator data we are downloading
								// copy KPI and status data to and from Welvator using data from the Miscellaneous Data field

								// retrieve the configuration setting to see if we are initializing the plan
								String initializePlanFlag = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen");

								// On first download no non-Welvator task data is matched or
								// cleared.
								if (initializePlanFlag != "INITIALDOWNLOAD")
								{
									// check to see if task already is in the Welvator data
									if (this.NonWelvatorTaskExistsInWelvator(usi))
									{
										// update the existing corresponding task
										this.UpdateNonWelvatorTaskFromTask(currentTask);
									}
									else
									{
										// remove the association that we had with the task if it was part of an Welvator Gate Process in the past
										RemoveWelvatorAssociation(currentTask);
									}
								}

								break;

							case (WelvatorEntityType.Gate):

								// The USI is read again here; it is the same value as usi above.
								if (this.GateExistsInWelvator(CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask)))
								{
									// update the gate
									UpdateGateData(currentTask);
								}

								break;

							// Tasks whose type cannot be determined get default misc data; outside
							// the initial download their owner is cleared too.
							case (WelvatorEntityType.NonDeterminable):

								// determine what our configuration setting is for refreshing the plan
								string initializePlan = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen");

								// check to see if we are initializing the plan
								if (initializePlan == "INITIALDOWNLOAD")
								{
									// first download, set properties
									if (!String.IsNullOrEmpty(usi))
									{
										// Both branches set the same misc data; only the refresh
										// branch also clears the owner.
										CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData());
									}
								}
								// check to see if we are refreshing a previously open plan
								else if (!(initializePlan == "INITIALDOWNLOAD"))
								{
									// this is a new task in the plan, set up some appropriate values
									if (!String.IsNullOrEmpty(usi))
									{
										CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData());
										CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, String.Empty);
									}
								}

								// cleanup deliverables and activities that were deleted - once again, the WelvatorEntityType.NonWelvatorTask task is necessary to use/test because we really don't know 
								// whether when we're processing a tasks that the task is an exact match with an Welvator Task until after we've gone through the injection process again
								if (usi.Contains("PMStage") || usi.Contains("PMDeliverable") || usi.Contains("PMActivity") || usi.Contains("SummaryPMDeliverable") || usi.Contains("PMGate") || usi.Contains("ProjectActivity"))
								{
									// mark the current task for deletion
									this.MarkForDeletion(currentTask);
								}

								// Tasks still carrying a PM marker that did not map to a known
								// entity are treated as dropped from the server and queued for
								// deletion.
								break;
						}
					}
				}
			}

			// Clears the progress dots once processing ends.
			this.CurrentSession.CurrentProject.Application.StatusBar = "";
		}

		/// <summary>
		/// This method removes Welvator association from a task - this is done in the case when a task is dropped from the "pipeline" as an Accolode Gates managed project.
		/// </summary>
		/// <param name="task">The MSProject Task to remove the association from.</param>
		private void RemoveWelvatorAssociation(Task task)
		{
			// reset all the custom data fields back to empty values
			CustomFieldHelper.SetTaskUsi(this.CurrentSession, task, String.Empty);
			// All association fields are cleared, so the task becomes a plain user task and later
			// refreshes leave it untouched.
			CustomFieldHelper.SetTaskOwner(this.CurrentSession, task, String.Empty);
			CustomFieldHelper.SetTaskStatus(this.CurrentSession, task, String.Empty);
			CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, task, String.Empty);
			CustomFieldHelper.SetTaskMiscData(this.CurrentSession, task, String.Empty);
		}

		/// <summary>
		/// This method refreshes the project plan with the refreshed data from an Welvator proxy call.
		/// </summary>
		private void RefreshProjectPlan()
		{
			// The cache must be filled before processing and emptied before the queues run,
			// because deletions and injections change the task set the cache points into.
			try
			{
				// populate the task lookup cache
				this.PopulateTaskLookupCache(this.CurrentSession);

				// load custom document properties cache
				this.CurrentSession.CustomProperties.PopulateCustomDocumentPropertyCache();

				// disable missing task row id check
				this._currentSession.DisableMissingTaskRowIdCheck = true;

				// refresh the project plan with the MSProject data loaded
				this.ProcessMSProjectData();

				// reenable missing task row id check
				this._currentSession.DisableMissingTaskRowIdCheck = false;

				// clear the task lookup cache
				this.ClearTaskLookupCache();

				// process, then update the MS Project plan
				// first, do deletions --- these need to happen first
				this.DeleteQueue.Process();

				// second, do injections -- these need to happen lastly
				this.InjectionList.Process(this.WelvatorData, this.CurrentSession.CurrentProject.Tasks);
			}
			catch (System.Exception ex)
			{
				// Rethrowing this way drops the original stack trace.
				throw ex;
			}
			finally
			{
				// disable missing task row id check
				this._currentSession.DisableMissingTaskRowIdCheck = false;

				// clear the task lookup cache
				this.ClearTaskLookupCache();

				// clear the custom document properties cache
				this.CurrentSession.CustomProperties.ClearCustomDocumentPropertyCache();
			}

		}

		/// <summary>
		/// This method determines whether the supplied usi represents a stage that exists in our list of deliverables to be injected from Welvator.
		/// </summary>
		/// <param name="usi">The unique USI for the task.</param>
		/// <returns>True when the deliverable exists, False otherwise.</returns>
		private bool StageExistsInWelvator(String usi)
		{
			// check for match
			if (this.WelvatorData.Stages.ContainsKey(usi))
			{
				// Lookup is case-sensitive on the USI key as stored.
				return true;
			}

			return false;
		}

		/// <summary>
		/// This method sets the required public properties on the object.
		/// </summary>
		private void SetProperties()
		{
			// initialize integer for TryParse, if this is not a valid integer it will remain zero
			Int32 projectIdParsed = 0;

			// we need to do it this way because if there is no valid integer in the property TryParse will initialize to zero
			Int32 deliverableIdParsed;
			// TryParse of an integer's own string always succeeds, so the parsed values equal the
			// property values.
			Int32 activityIdParsed;

			Int32 projIdVal = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
			// Zero or negative project IDs are rejected.
			Int32.TryParse(projIdVal.ToString(), out projectIdParsed);

			if (projectIdParsed <= 0)
			{
				throw new System.Exception(Resources.InvalidProjectIDMessage);
			}

			this.ProjectID = projectIdParsed;
			
			// integer test step one
			// this tests using conditional logic the existence of a valid integer
			deliverableIdParsed = 0;

			// At least one of the deliverable or activity IDs must be positive.
			Int32 delIdVal = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");

			// above may or may not have updated value
			Int32.TryParse(delIdVal.ToString(), out deliverableIdParsed);

			// integer test step two
			// this tests using conditional logic the existence of a valid integer
			activityIdParsed = 0;

			Int32 actIdVal = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");

			// above may or may not have updated value
			Int32.TryParse(actIdVal.ToString(), out activityIdParsed);

			if (deliverableIdParsed <= 0 && activityIdParsed <= 0)
			{
				throw new System.Exception(Resources.IndeterminableOwningIDMessage);
			}

			// An activity ID takes precedence over a deliverable ID when both are set.
			this.ProjectDocumentOwningID = deliverableIdParsed;

			// test to see if we have received an Welvator activity ID
			if (activityIdParsed > 0)
			{
				this.IsDeliverable = false;
				this.ProjectDocumentOwningID = activityIdParsed;
			}
			else
			{
				this.IsDeliverable = true;
			}
		}

		/// <summary>
		/// This method updates a stage in the current active project.
		/// </summary>
		/// <param name="currentTask">The current task/stage found in the plan that we are to update from the loaded connection data.</param>
		private void UpdateStage(Task currentTask)
		{
			// get the USI of the current task/stage
			string usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask);

			// get the list of deliverables associated with the stage in welvator
			List<DeliverableTaskData> deliverableList = this.GetWelvatorDeliverableListForStage(usi);

			// update the stage and misc data
			currentTask.SetField(PjField.pjTaskName, this.WelvatorData.Stages[usi].Name);

			// The name is taken from the stage data, so the USI must be a key of Stages; callers
			// check this first.
			CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildStageMiscData());

			// update all the deliverables and deliverable summaries for each stage
			foreach (DeliverableTaskData deliverable in deliverableList)
			{
				// Deliverables are handled before gates, so their injections are queued first.
				UpdateDeliverable(deliverable);
			}

			// update or inject each gate belonging to the stage
			List<GateTaskData> gateList = this.GetWelvatorGateListForStage(usi);

			foreach (GateTaskData gateData in gateList)
			{
				// Gates not in the plan are queued; existing ones are overwritten from the server
				// data.
				this.UpdateGate(gateData);
			}
		}

		/// <summary>
		/// This method updates a gate in the current active project with the supplied data.
		/// </summary>
		/// <param name="gate">The gate to update.</param>
		private void UpdateGate(GateTaskData gate)
		{
			// check to see if the Welvator gate exists in the current project
			if (!TaskExistsInProjectPlan(gate.SystemName))
			{
				// project plan does not contain the task, inject it
				MarkForInjection(gate, false, WelvatorEntityType.Gate);
			}
			else
			{
				// get the current gate
				Task currentTask = RetrieveTaskFromProject(gate.SystemName);

				// update task properties
				currentTask.SetField(PjField.pjTaskName, gate.Name);

				// Null dates leave the plan's current dates unchanged.
				if (gate.StartDate != null)
				{
					currentTask.SetField(this.CurrentSession.StartField, gate.StartDate.Value.ToShortDateString());
				}

				if (gate.FinishDate != null)
				{
					currentTask.SetField(this.CurrentSession.FinishField, gate.FinishDate.Value.ToShortDateString());
				}

				// The deadline is cleared first, so a gate with no deadline in the server data
				// loses its old one.
				currentTask.SetField(PjField.pjTaskDeadline, null);

				if (gate.Deadline != null)
				{
					currentTask.SetField(PjField.pjTaskDeadline, gate.Deadline.Value.ToShortDateString());
				}

				// Gates carry no owner, status or notes; these are blanked on every refresh.
				CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, "");
				CustomFieldHelper.SetTaskStatus(this.CurrentSession, currentTask, "");
				CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, "");

				// Gates are always forced to milestones.
				currentTask.SetField(PjField.pjTaskMilestone, "1");

				CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildGateMiscData());
			}
		}

		/// <summary>
		/// This method updates an activity in the current active project with the supplied data.
		/// </summary>
		/// <param name="activity">The activity to update.</param>
		private void UpdateProjectActivityTask(ActivityTaskData activity)
		{
			// Callers check TaskExistsInProjectPlan first; a missing task would throw on the first
			// SetField.
			Task currentTask = RetrieveTaskFromProject(activity.SystemName);

			if (!String.IsNullOrEmpty(activity.Name))
			{
				currentTask.SetField(PjField.pjTaskName, activity.Name);
			}

			if (activity.StartDate != null)
			{
				currentTask.SetField(this.CurrentSession.StartField, activity.StartDate.Value.ToShortDateString());
			}

			if (activity.FinishDate != null)
			{
				currentTask.SetField(this.CurrentSession.FinishField, activity.FinishDate.Value.ToShortDateString());
			}

			// The deadline is cleared first, so a missing deadline removes the one in the plan.
			currentTask.SetField(PjField.pjTaskDeadline, null);

			if (activity.Deadline != null)
			{
				currentTask.SetField(PjField.pjTaskDeadline, activity.Deadline.Value.ToShortDateString());
			}

			// Same-day start and finish gives duration 0, which makes the task a milestone.
			if (activity.StartDate != null && activity.FinishDate != null)
			{
				if (activity.StartDate.Value.Date.Equals(activity.FinishDate.Value.Date))
				{
					currentTask.SetField(PjField.pjTaskDuration, "0");
				}
			}

			// Windows line breaks are replaced with spaces because the notes field is single-line.
			if (!String.IsNullOrEmpty(activity.StatusNotes))
			{
				// ensure plan has no carriage returns in notes field
				activity.StatusNotes = activity.StatusNotes.Replace("\r\n", " ");

				CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, activity.StatusNotes);
			}
			else
			{
				CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, String.Empty);
			}

			// check to see if the deliverable user id exists in the list of accepted team members for the given project plan
			if (RefreshHelper.IsValidTeamMember(activity.UserID, this.TeamMembers))
			{
				// the deliverable is a valid user supplied by Welvator
				if (!String.IsNullOrEmpty(activity.UserName))
				{
					// ensure plan has no special characters in user name
					string userName = RefreshHelper.RemoveSpecialCharacters(activity.UserName);

					// set owner
					CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, userName);

					// check that there is not more than one resource bound to the deliverable
					if (String.IsNullOrEmpty(currentTask.ResourceNames))
					{
						// The resource is assigned only when none exists, so resources set by hand
						// are kept.
						currentTask.SetField(PjField.pjTaskResourceNames, userName);
					}
				}
				else
				{
					// clear out the task owner
					CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, String.Empty);
				}
			}
			else if (!String.IsNullOrEmpty(activity.UserName))
			{
				// the user data id is zero out the deliverable user supplied is not a valid user recognized in Welvator
				activity.UserID = -1;
				// Invalid users are recorded as -1 with an empty name so the misc data written
				// below reflects the rejection.
				activity.UserName = String.Empty;

				// clear out the task owner
				CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, String.Empty);
			}
			else
			{
				activity.UserID = 0;
				// No user at all is recorded as ID 0 with the placeholder [NONE].
				activity.UserName = "[NONE]";

				// clear out the task owner
				CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, "[NONE]");
			}

			if (!String.IsNullOrEmpty(activity.StatusName))
			{
				// set the status
				RefreshHelper.SetTaskStatus(this.CurrentSession, currentTask, activity.StatusName);

				// set completion percentage
				if (activity.StatusName == CurrentSession.EntityNames.Values["Completed"] || activity.StatusName == CurrentSession.EntityNames.Values["Not Required"])
				{
					// Completed and Not Required both count as fully done.
					currentTask.SetField(PjField.pjTaskPercentComplete, "100");
				}
				else if (activity.StatusName == CurrentSession.EntityNames.Values["Not Started"])
				{
					currentTask.SetField(PjField.pjTaskPercentComplete, "0");
				}
			}

			// Written last, so the misc data includes the user corrections made above.
			CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildActivityMiscData(activity));
		}

		/// <summary>
		/// This method updates a gate in the current active project with the supplied data.
		/// </summary>
		/// <param name="currentTask">The gate to update.</param>
		private void UpdateGateData(Task currentTask)
		{
			// Throws if the USI is not a key of Gates; the caller checks GateExistsInWelvator
			// first.
			GateTaskData gate = this.WelvatorData.Gates[CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask)];

			// update task properties
			currentTask.SetField(PjField.pjTaskName, gate.Name);

			if (gate.StartDate != null)
			{
				currentTask.SetField(this.CurrentSession.StartField, gate.StartDate.Value.ToShortDateString());
			}

			if (gate.FinishDate != null)
			{
				currentTask.SetField(this.CurrentSession.FinishField, gate.FinishDate.Value.ToShortDateString());
			}

			currentTask.SetField(PjField.pjTaskDeadline, null);

			if (gate.Deadline != null)
			{
				currentTask.SetField(PjField.pjTaskDeadline, gate.Deadline.Value.ToShortDateString());
			}

			CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, "");
			CustomFieldHelper.SetTaskStatus(this.CurrentSession, currentTask, "");
			CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, "");

			currentTask.SetField(PjField.pjTaskMilestone, "1");

			CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildGateMiscData());
		}

		/// <summary>
		/// This method updates a deliverable in the current active project with the supplied data.
		/// </summary>
		/// <param name="currentTask">The deliverable to update.</param>
		private void UpdateDeliverableFromTask(Task currentTask)
		{
			// get the USI of the current task/stage
			string usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask);
			// The summary USI is mapped to its deliverable USI, for example SummaryPMx becomes
			// PMx.
			usi = usi.Replace("SummaryPM", "PM");

			// retrieve the welvator deliverable
			DeliverableTaskData deliverable = this.WelvatorData.Deliverables[usi];

			// The caller has checked that the mapped USI is a key of Deliverables.
			UpdateDeliverable(deliverable);
		}

		/// <summary>
		/// This method updates a deliverable in the current active project with the supplied data.
		/// </summary>
		/// <param name="deliverable">The deliverable to update.</param>
		private void UpdateDeliverable(DeliverableTaskData deliverable)
		{
			// retrieve the list of Welvator activities associated with the deliverable
			List<ActivityTaskData> activityList = this.GetWelvatorActivityListForDeliverable(deliverable.ID);

			// check to see if summary task for the deliverable has been injected yet
			if (this.TaskExistsInProjectPlan("Summary" + deliverable.SystemName))
			{
				// check to see if the deliverable task is already in plan
				if (this.TaskExistsInProjectPlan(deliverable.SystemName))
				{
					// update the summary deliverable and misc data
					UpdateDeliverableSummaryTask(deliverable);

					// update deliverable with same name
					UpdateDeliverableTask(deliverable);

					// check activities
					CheckActivities(activityList);
				}
				else
				{
					// update the summary deliverable existing and misc data
					UpdateDeliverableSummaryTask(deliverable);

					// mark for injection needing to create underlying deliverable task
					MarkForInjection(deliverable, false, WelvatorEntityType.Deliverable);

					// check activities
					CheckActivities(activityList);
				}
			}
			else
			{
				// check to see if the deliverable task is already in plan
				if (!TaskExistsInProjectPlan(deliverable.SystemName))
				{
					// create the summary deliverable
					MarkForInjection(deliverable, true, WelvatorEntityType.Deliverable);

					// mark for injection of deliverable task
					MarkForInjection(deliverable, false, WelvatorEntityType.Deliverable);

					// check activities
					CheckActivities(activityList);
				}
				else
				{
					// update deliverable with same name
					UpdateDeliverableTask(deliverable);

					// create the summary deliverable
					MarkForInjection(deliverable, true, WelvatorEntityType.Deliverable);

					// check activities
					CheckActivities(activityList);
				}
			}
		}

		/// <summary>
		/// This method updates a non Welvator task task in the current active project with the supplied data.
		/// </summary>
		/// <param name="currentTask">The non Welvator task to update.</param>
		private void UpdateNonWelvatorTaskFromTask(Task currentTask)
		{
			// get the USI of the current task/stage
			string usi = CustomFieldHelper.GetTaskUsi(this.CurrentSession, currentTask);

			// retrieve the non welvator task
			NonWelvatorTaskData nonWelvatorTask = this.WelvatorData.NonWelvatorTasks[usi.ToUpper()];

			// Unlike activities, empty server notes leave the existing notes in place.
			if (!String.IsNullOrEmpty(nonWelvatorTask.StatusNotes))
			{
				// ensure plan has no carriage returns in notes field
				nonWelvatorTask.StatusNotes = nonWelvatorTask.StatusNotes.Replace("\r\n", " ");

				CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, nonWelvatorTask.StatusNotes);
			}

			// The deadline is cleared first, so a missing deadline removes the one in the plan.
			currentTask.SetField(PjField.pjTaskDeadline, null);

			if (nonWelvatorTask.Deadline != null)
			{
				currentTask.SetField(PjField.pjTaskDeadline, nonWelvatorTask.Deadline.Value.ToShortDateString());
			}

			if (RefreshHelper.IsValidTeamMember(nonWelvatorTask.UserID, this.TeamMembers))
			{
				// the deliverable is a valid user supplied by Welvator
				if (!String.IsNullOrEmpty(nonWelvatorTask.UserName))
				{
					// The name is written as received, without removing special characters.
					CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, nonWelvatorTask.UserName);

					// check that there is not more than one resource bound to the deliverable
					if (String.IsNullOrEmpty(currentTask.ResourceNames))
					{
						currentTask.SetField(PjField.pjTaskResourceNames, nonWelvatorTask.UserName);
					}
				}
			}
			else if (!String.IsNullOrEmpty(nonWelvatorTask.UserName))
			{
				// the user data id is zero out the deliverable user supplied is not a valid user recognized in Welvator
				nonWelvatorTask.UserID = -1;
				nonWelvatorTask.UserName = String.Empty;

				// clear out the task owner
				CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, String.Empty);
			}
			else
			{
				nonWelvatorTask.UserID = 0;
				nonWelvatorTask.UserName = "[NONE]";

				// clear out the task owner
				CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, "[NONE]");
			}

			// Only Completed sets percent complete here; Not Required and Not Started are not
			// mapped.
			if (!String.IsNullOrEmpty(nonWelvatorTask.StatusName))
			{
				// set the status
				RefreshHelper.SetTaskStatus(this.CurrentSession, currentTask, nonWelvatorTask.StatusName);

				// set completion percentage
				if (nonWelvatorTask.StatusName == CurrentSession.EntityNames.Values["Completed"])
				{
					currentTask.SetField(PjField.pjTaskPercentComplete, "100");
				}
			}

			CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildNonWelvatorTaskMiscData(nonWelvatorTask));
		}

		/// <summary>
		/// This method updates a deliverable task in the current active project with the supplied data.
		/// </summary>
		/// <param name="deliverable">The deliverable to update.</param>
		private void UpdateDeliverableTask(DeliverableTaskData deliverable)
		{
			// retrieve the deliverable from the MSProject plan
			Task currentTask = RetrieveTaskFromProject(deliverable.SystemName);

			// An empty server name keeps the existing task name.
			if (!String.IsNullOrEmpty(deliverable.Name))
			{
				currentTask.SetField(PjField.pjTaskName, deliverable.Name);
			}

			if (deliverable.StartDate != null)
			{
				currentTask.SetField(this.CurrentSession.StartField, deliverable.StartDate.Value.ToShortDateString());
			}

			if (deliverable.FinishDate != null)
			{
				currentTask.SetField(this.CurrentSession.FinishField, deliverable.FinishDate.Value.ToShortDateString());
			}

			currentTask.SetField(PjField.pjTaskDeadline, null);

			if (deliverable.Deadline != null)
			{
				currentTask.SetField(PjField.pjTaskDeadline, deliverable.Deadline.Value.ToShortDateString());
			}

			if (deliverable.StartDate != null && deliverable.FinishDate != null)
			{
				if (deliverable.StartDate.Value.Date.Equals(deliverable.FinishDate.Value.Date))
				{
					currentTask.SetField(PjField.pjTaskDuration, "0");
				}
			}

			// Empty server notes leave the existing notes in place.
			if (!String.IsNullOrEmpty(deliverable.StatusNotes))
			{
				// ensure plan has no carriage returns in notes field
				deliverable.StatusNotes = deliverable.StatusNotes.Replace("\r\n", " ");

				CustomFieldHelper.SetTaskStatusNotes(this.CurrentSession, currentTask, deliverable.StatusNotes);
			}

			// check to see if the deliverable user id exists in the list of accepted team members for the given project plan
			if (RefreshHelper.IsValidTeamMember(deliverable.UserID, this.TeamMembers))
			{
				// the deliverable is a valid user supplied by Welvator
				if (!String.IsNullOrEmpty(deliverable.UserName))
				{
					// ensure plan has no special characters in user name
					string userName = RefreshHelper.RemoveSpecialCharacters(deliverable.UserName);

					CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, userName);

					// check that there is not more than one resource bound to the deliverable
					if (String.IsNullOrEmpty(currentTask.ResourceNames))
					{
						currentTask.SetField(PjField.pjTaskResourceNames, userName);
					}
				}
			}
			else if (!String.IsNullOrEmpty(deliverable.UserName))
			{
				// the user data id is zero out the deliverable user supplied is not a valid user recognized in Welvator
				deliverable.UserID = -1;
				deliverable.UserName = String.Empty;

				// clear out the task owner
				CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, String.Empty);
			}
			else
			{
				deliverable.UserID = 0;
				deliverable.UserName = "[NONE]";

				// clear out the task owner
				CustomFieldHelper.SetTaskOwner(this.CurrentSession, currentTask, "[NONE]");
			}

			if (!String.IsNullOrEmpty(deliverable.StatusName))
			{
				// set the status
				RefreshHelper.SetTaskStatus(this.CurrentSession, currentTask, deliverable.StatusName);

				// set completion percentage
				if (deliverable.StatusName == CurrentSession.EntityNames.Values["Completed"] || deliverable.StatusName == CurrentSession.EntityNames.Values["Not Required"])
				{
					currentTask.SetField(PjField.pjTaskPercentComplete, "100");
				}
				else if (deliverable.StatusName == CurrentSession.EntityNames.Values["Not Started"])
				{
					currentTask.SetField(PjField.pjTaskPercentComplete, "0");
				}
			}

			// update misc data fields
			CustomFieldHelper.SetTaskMiscData(this.CurrentSession, currentTask, CustomFieldHelper.BuildDeliverableMiscData(deliverable));
		}

		/// <summary>
		/// This method updates a deliverable summary task in the current active project with the supplied data.
		/// </summary>
		/// <param name="deliverable">The deliverable to update.</param>
		private void UpdateDeliverableSummaryTask(DeliverableTaskData deliverable)
		{
			// retrieve the deliverable from the MSProject plan
			Task summaryTask = RetrieveTaskFromProject("Summary" + deliverable.SystemName);

			// update the summary deliverable and misc data
			summaryTask.SetField(PjField.pjTaskName, deliverable.Name);
			// The summary name is overwritten even when the server name is empty.
			CustomFieldHelper.SetTaskMiscData(this.CurrentSession, summaryTask, CustomFieldHelper.BuildDeliverableSummaryMiscData());
		}

		/// <summary>
		/// A duplicate USI in the plan makes Add throw, which aborts the refresh.
		/// </summary>
		private void PopulateTaskLookupCache(MSProjectSession session)
		{
			// ensure lookup cache is cleared
			this.ClearTaskLookupCache();

			String taskUsi;

			// cycle through tasks in project
			foreach (Task currentTask in session.CurrentProject.Tasks)
			{
				// check for invalid rows
				if (currentTask != null)
				{
					// get the task usi
					taskUsi = CustomFieldHelper.GetTaskUsi(session, currentTask);

					// check for empty string
					if (!String.IsNullOrEmpty(taskUsi))
					{
						// add item to the lookup cache
						this._taskLookupCache.Add(CustomFieldHelper.GetTaskUsi(session, currentTask), currentTask);
					}
				}
			}
		}

		/// <summary>
		/// Creates the cache on first use, so it exists before any lookup method reads it.
		/// </summary>
		private void ClearTaskLookupCache()
		{
			if (this._taskLookupCache != null)
			{
				this._taskLookupCache.Clear();
			}
			else
			{
				// allocate the lookup cache
				this._taskLookupCache = new Dictionary<String, Task>();
			}
		}

		#endregion
	}
}
