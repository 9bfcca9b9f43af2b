using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.MSProject;
using Brametix.Elvabex.Contracts;

namespace Brametix.Elvabex.AddIns.MSProject
{
    /// <summary>
    /// Presenter class for the Select Model form
    /// </summary>
    class SelectModelPresenter
    {
        #region Member variables

        private MSProjectSession _session;
        private SelectModelForm _view;
        
        #endregion

        internal SelectModelPresenter()
        {
        }

        internal SelectModelPresenter(MSProjectSession session)
        {
            // The session is bound to whichever project is active when the presenter is built, not
            // when its methods later run.
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;
            _session = session;
        }

        internal SelectModelForm View
        {
            get { return _view; }
            set { _view = value; }
        }

        #region Public methods
        /// <summary>
        /// Main function that calls all the other functions related to inserting activities and deliverables into MSP.
        /// </summary>
        internal void InsertProcessModel(int processModelID, string url)
        {
            ProjectIntegrationProxy proxy = TransportServiceProxyBase<ProjectIntegrationProxy, Brametix.Elvabex.Contracts.IProjectIntegrationService>.CreateProxy(url, ProjectIntegrationProxy.ServiceName);
            Brametix.Elvabex.Contracts.ProcessModelData data = proxy.GetProcessModelTree(processModelID);
            // Runs before the tasks are inserted, so the session's custom field mappings are set
            // when TaskData reads them.
            InitializeCustomFieldsAndProperties(url);
            String welvatorText;
            if (!_session.EntityNamesRefreshed)
            {
                // The old "Welvator" name is read before UpdateEntityNameValues replaces the
                // names, and it is then handed to UpdateMenus.
                welvatorText = _session.EntityNames.Values["Welvator"];
                _session.UpdateEntityNameValues(url);
                
                Globals.ThisAddIn._addin.UpdateMenus(welvatorText);
            }
            TaskData td = new TaskData(_session);
            td.InsertModelTasks(data);

            // The system name is read from the summary task only after the model tasks are
            // inserted.
            String sysPmSystemName = CustomFieldHelper.GetTaskUsi(_session, _session.CurrentProject.ProjectSummaryTask);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_PMSystemName", sysPmSystemName);
        }

        /// <summary>
        /// Populate the cache and the custom properties with the customFields
        /// </summary>
        private void InitializeCustomFieldsAndProperties(string url)
        {
            ProjectIntegrationProxy proxy = TransportServiceProxyBase<ProjectIntegrationProxy, Brametix.Elvabex.Contracts.IProjectIntegrationService>.CreateProxy(url, ProjectIntegrationProxy.ServiceName);
            Dictionary<string, string> systemSchema = proxy.GetCustomFields();
            // Each key is read with the dictionary indexer, so a key missing from the server
            // schema throws KeyNotFoundException. Properties written before that point remain, and
            // the session fields stay unchanged.
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_USI", systemSchema["MSP_USI"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_Owner", systemSchema["MSP_Owner"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_Status", systemSchema["MSP_Status"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_StatusNotes", systemSchema["MSP_StatusNotes"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_MiscData", systemSchema["MSP_MiscData"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_UserLogin", systemSchema["MSP_UserLogin"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_UserID", systemSchema["MSP_UserID"]);
            _session.CustomFields.SystemMspUsi = systemSchema["MSP_USI"];
            _session.CustomFields.SystemMspOwner = systemSchema["MSP_Owner"];
            _session.CustomFields.SystemMspStatus = systemSchema["MSP_Status"];
            _session.CustomFields.SystemMspStatusNotes = systemSchema["MSP_StatusNotes"];
            _session.CustomFields.SystemMspMiscData = systemSchema["MSP_MiscData"];
            _session.CustomFields.SystemMspUserLogin = systemSchema["MSP_UserLogin"];
            _session.CustomFields.SystemMspUserID = systemSchema["MSP_UserID"];
        }

        /// <summary>
        /// Get a list of processes that match the search string and load it into the form.
        /// </summary>
        internal void SearchForModels(String searchString, String url)
        {
            ProjectIntegrationProxy proxy = TransportServiceProxyBase<ProjectIntegrationProxy, Brametix.Elvabex.Contracts.IProjectIntegrationService>.CreateProxy(url, ProjectIntegrationProxy.ServiceName);
            Brametix.Elvabex.Contracts.ProcessModelData[] content = proxy.GetProcessModels(searchString);
            _view.PopulateModelsList(content, "Name", "ID");
        }

        /// <summary>
        /// Clean up the project plan by removing all of the added tasks and elvabex properties.
        /// 
        /// This code is designed to remove the tasks in a bottom up fashion.  
        /// There are three passes, the first pass only removes the summary tasks so that the removal of 
        /// the summary tasked isn't repeatedly thrashing the hierarchy and taking 
        /// a long time to remove from a hierarchy.
        /// 
        /// Second pass is to remove the rest of the tasks.
        /// 
        /// Finally the third pass is to remove everything which is currently still in resources.
        /// 
        /// </summary>
        internal void CleanProjectPlan()
        {
            // make sure the delete that follows isn't intercepted
            _session.DisableBeforeTaskChangeEvent = true;
            // Both session guards stay set for all three passes and are cleared only after the
            // deletes finish. An exception in the second or third pass leaves them set and leaves
            // calculation in manual mode.
            _session.DisableMissingTaskRowIdCheck = true;

            // The calculation mode is saved and forced to manual so the plan is not recalculated
            // after every single delete; it is restored once the deletes are done.
            PjCalculation oldCalcStatus = _session.CurrentProject.Application.Calculation;
            _session.CurrentProject.Application.Calculation = PjCalculation.pjManual;

            // The property cache is filled before the deletes and cleared after them, so it spans
            // the whole removal.
            _session.CustomProperties.PopulateCustomDocumentPropertyCache();

            IList<string> taskLinkUids = new List<string>();
            foreach (Task task in _session.CurrentProject.Tasks)
            {
                if (task != null)
                {
                    // Text30 holds the link UID; only tasks whose value starts with "summary", in
                    // any case, are collected for the first pass. A task with an empty Text30 does
                    // not match and is left for the second pass.
                    string linkUid = task.GetField(PjField.pjTaskText30);
                    if (linkUid.StartsWith("summary", StringComparison.OrdinalIgnoreCase))
                    {
                        taskLinkUids.Add(linkUid);
                    }
                }
            }

            // Deletes run from the last index down to 1, because Project task collections are
            // 1-based and removing an item shifts every later index down; a forward loop would
            // skip the task that moves into the freed slot.
            for (int taskIndex = _session.CurrentProject.Tasks.Count; taskIndex > 0; taskIndex--)
            {
                // A failure on one task is swallowed so the summary pass goes on; whatever is left
                // is removed by the unconditional second pass.
                try
                {
                    Task task = _session.CurrentProject.Tasks[taskIndex];
                    if (task != null)
                    {
                        string linkUid = task.GetField(PjField.pjTaskText30);
                        // Matches by link UID rather than by reference, so a task is still removed
                        // even though earlier deletes have shifted the indexes.
                        if (taskLinkUids.Contains(linkUid))
                        {
                            task.Delete();
                        }
                    }
                }
                catch
                {
                    // ignore exceptions
                }
            }
            System.Threading.Thread.Sleep(500);

            // Second pass removes every remaining task without checking its type or link UID, so
            // any task the user added to the plan is deleted as well.
            for (int taskIndex = _session.CurrentProject.Tasks.Count; taskIndex > 0; taskIndex--)
            {
                Task task = _session.CurrentProject.Tasks[taskIndex];
                if (task != null)
                {
                    task.Delete();
                }
            }
            System.Threading.Thread.Sleep(500);

            // Resources are removed last, in the same reverse order, since a collection shrinks as
            // each item is deleted.
            for (int resIndex = _session.CurrentProject.Resources.Count; resIndex > 0; resIndex--)
            {
                Resource res = _session.CurrentProject.Resources[resIndex];
                if (res != null)
                {
                    res.Delete();
                }
            }

            _session.CustomProperties.ClearCustomDocumentPropertyCache();

            // restore behavior of event handling
            _session.DisableBeforeTaskChangeEvent = false;
            _session.DisableMissingTaskRowIdCheck = false;

            _session.CurrentProject.Application.Calculation = oldCalcStatus;
            // The restored mode may be manual, in which case no recalculation is forced.
            if (_session.CurrentProject.Application.Calculation == PjCalculation.pjAutomatic)
                _session.CurrentProject.Application.CalculateProject();

            // remove the ELVABEX_SYS_ properties
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_Server");
            // Removes every ELVABEX_SYS_ property the add-in writes, including those set in
            // InsertProcessModel and InitializeCustomFieldsAndProperties.
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_PMSystemName");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_ProjectID");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_DeliverableID");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_ActivityID");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_MSP_USI");            
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_MSP_Owner");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_MSP_Status");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_MSP_StatusNotes");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_MSP_MiscData");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_MSP_UserLogin");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_MSP_UserID");
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen");
        }

        #endregion

    }
}
