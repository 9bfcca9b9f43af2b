using System;
using System.Linq;

using Microsoft.Office.Interop.MSProject;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    internal sealed class TaskData
    {
        private int latestStageTaskID;
        private int latestGateTaskID;
        private readonly MSProjectSession _currentSession;
        private readonly Project thisProject = Globals.Application.ActiveProject;

        /// <summary>
        /// Constructor for the TaskData object
        /// </summary>
        public TaskData(MSProjectSession session)
        {
            session.CurrentProject = Globals.Application.ActiveProject;
            _currentSession = session;
        }

        /// <summary>
        /// Insert all tasks from the Process Model
        /// </summary>
        /// <param name="modelData">Model Data containing tasks</param>
        public void InsertModelTasks(ProcessModelData modelData)
        {
            try
            {
                // Change events and row-ID checks are off during the bulk insert and are switched
                // back on in the finally block even if an insert throws.
                _currentSession.DisableBeforeTaskChangeEvent = true;
                _currentSession.DisableMissingTaskRowIdCheck = true;
                _currentSession.CustomProperties.PopulateCustomDocumentPropertyCache();

                //Insert all of the MSP tasks
                foreach (var phaseData in modelData.Phases)
                {
                    // A phase with an empty stage name skips both the stage and all its
                    // deliverables but can still add its gate; its gate then links to the stage of
                    // an earlier phase.
                    if (phaseData.StageName != String.Empty)
                    {
                        // Insert the Stage
                        this.latestStageTaskID = this.InsertTask(phaseData.StageName, 1,
                                                        phaseData.StageSystemName, true, false);

                        foreach (PMDeliverableData deliverable in phaseData.Deliverables)
                        {
                            //Summary task for the Deliverables
                            this.InsertTask(deliverable.Name + " Tasks", 2,
                                            "Summary" + deliverable.SystemName, false, false);

                            //Insert the structured Deliverable
                            this.InsertTask(deliverable.Name, 3,
                                            deliverable.SystemName, false, false);

                            //Insert the Projectable Activity tasks
                            foreach (PMActivityData activity in deliverable.Activities)
                            {
                                this.InsertTask(activity.Name, 3,
                                                activity.SystemName, false, false);
                            }
                        } // close deliverables loop
                    }

                    // A gate links to the most recent stage, which may belong to an earlier phase
                    // when this phase has no stage.
                    if (phaseData.GateName != String.Empty)
                    {
                        // Insert the Gate
                        this.latestGateTaskID = this.InsertTask(phaseData.GateName, 1,
                                                        phaseData.GateSystemName, false, true);
                    }
                } // close phase loop

                // These resets repeat the finally block, so the summary task rename below runs
                // with events and checks already on again.
                _currentSession.DisableBeforeTaskChangeEvent = false;
                _currentSession.DisableMissingTaskRowIdCheck = false;
                _currentSession.CustomProperties.ClearCustomDocumentPropertyCache();

                // Set the Project Summary Task's Name and SystemName
                this.thisProject.ProjectSummaryTask.Name = modelData.Name;
                CustomFieldHelper.SetTaskUsi(_currentSession, this.thisProject.ProjectSummaryTask, modelData.SystemName);
            }
            finally
            {
                _currentSession.DisableBeforeTaskChangeEvent = false;
                _currentSession.DisableMissingTaskRowIdCheck = false;
                _currentSession.CustomProperties.ClearCustomDocumentPropertyCache();
            }
        }

        /// <summary>
        /// Inserts an empty MSP task with the given attributes
        /// </summary>
        /// <param name="name">name of the task to insert</param>
        /// <param name="outlineLevel">outline level of the task (indentation level)</param>
        /// <param name="systemName">Task's system name (usi)</param>
        /// <param name="isStage">Stage or not? If so, then set predecessor to latest gate</param>
        /// <param name="isGate">Gate or not? If so, set milestone and set predecessor to latest stage</param>
        public int InsertTask(string name, short outlineLevel, string systemName, bool isStage, bool isGate)
        {
            // Tasks are appended in order, so the outline level set next depends on the row above;
            // a level-3 row needs a level-2 row before it.
            Task newTask = this.thisProject.Tasks.Add(name, Type.Missing);
            CustomFieldHelper.SetTaskUsi(_currentSession, newTask, systemName);
            newTask.OutlineLevel = outlineLevel;

            // Level-3 rows (deliverables and activities) and gates get a one-day duration; stages
            // and level-2 summaries keep the default.
            if (outlineLevel == 3 || isGate)
            {
                //activities and gates must be 1 day by default, otherwise MSP restricts it to less than 1 day
                newTask.Duration = "1";
            }

            // A stage is linked to the last gate inserted, so the first stage, inserted while no
            // gate exists yet (ID still 0), gets no predecessor.
            if (isStage && this.latestGateTaskID > 0)
            {
                //set the predecessor gate to the latest added gate
                newTask.Predecessors = this.latestGateTaskID.ToString();
            }
            if (isGate)
            {
                newTask.Milestone = true;

                //set the predecessor stage to the latest added stage
                if (this.latestStageTaskID > 0)
                {
                    // The predecessor is set from the task ID as text, so it relies on that ID
                    // still naming the same row when the link is made.
                    newTask.Predecessors = this.latestStageTaskID.ToString();
                }
            }
            // Returns the ID the new task got in the project, which later stages and gates use as
            // their predecessor.
            return newTask.ID;
        }

        /// <summary>
        /// Forces a refresh of the data in the MSP plan
        /// </summary>
        public void Refresh()
        {
            // The before and after macros bracket the whole refresh; an exception in between skips
            // the after macro.
            _currentSession.RunMacro("ELVABEXBeforeDataRefresh");

            string server = _currentSession.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_Server");
            // The menu name is read before the entity names are refreshed from the server, so the
            // old name is what gets passed to UpdateMenus.
            string welvatorMenuName = _currentSession.EntityNames.Values["Welvator"];
            _currentSession.UpdateEntityNameValues(server);

            Globals._addin.UpdateMenus(welvatorMenuName);

            // Team members are refreshed before plan tasks.
            var refreshTeamMembers = new TeamMemberRefresher(_currentSession);
            refreshTeamMembers.RefreshTeamMembers();

            var refreshProject = new ProjectPlanRefresher(_currentSession);
            refreshProject.RefreshProjectTasks();

            _currentSession.RunMacro("ELVABEXAfterDataRefresh");
        }       
    }
}
