using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Presenter for the Available Process Model interface.
    /// </summary>
    internal class SelectModelPresenter
    {
        /// <summary>
        /// MS Project session for connecting to Active Project.
        /// </summary>
        private MSProjectSession _session;

        /// <summary>
        /// Associated Model Selection form.
        /// </summary>
        private SelectModelForm _view;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectModelPresenter"/> class.
        /// </summary>
        internal SelectModelPresenter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectModelPresenter"/> class.
        /// </summary>
        /// <param name="session">MS Project Session.</param>
        internal SelectModelPresenter(MSProjectSession session)
        {
            // The active project is captured once, when the presenter is built; if the user
            // changes projects later, this presenter still acts on the one captured here.
            session.CurrentProject = Globals.Application.ActiveProject;
            _session = session;
        }

        /// <summary>
        /// Gets or sets the form associated with this presenter.
        /// </summary>
        internal SelectModelForm View
        {
            get
            {
                return _view;
            }

            set
            {
                _view = value;
            }
        }

        /// <summary>
        /// Inserts a Process Model.
        /// </summary>
        /// <param name="processModelID">Selected Process Model ID.</param>
        /// <param name="url">URL needed to connect to the service</param>
        internal void InsertProcessModel(int processModelID, string url)
        {
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
            ProcessModelData selectedModel = client.GetProcessModelTree(processModelID);

            // The field names are stored in document properties and on the session before the
            // tasks are inserted, so TaskData sees the names from this service.
            InitializeCustomFieldsAndProperties(url);

            // The project name is read before the refresh so UpdateMenus receives the old name
            // along with the values the service returns.
            if (!_session.EntityNamesRefreshed)
            {
                // Refresh Entity Names
                string welvatorNameBefore = _session.EntityNames.Values["Welvator"];
                _session.UpdateEntityNameValues(url);

                // Update the menus to the Entity Names that were returned from the service.
                Globals._addin.UpdateMenus(welvatorNameBefore);
            }

            TaskData taskData = new TaskData(_session);

            // insert summary task, all children and all recursively  
            taskData.InsertModelTasks(selectedModel);

            // The summary task's USI is read after the insert, so it reflects the model that was
            // just added.
            string usiValue = CustomFieldHelper.GetTaskUsi(_session, _session.CurrentProject.ProjectSummaryTask);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_PMSystemName", usiValue);
        }

        /// <summary>
        /// Retrieves and Initializes
        /// </summary>
        /// <param name="url">URL for the Web Service</param>
        private void InitializeCustomFieldsAndProperties(string url)
        {
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);

            // This provides the column names and their respective values.
            Dictionary<string, string> customFields = client.GetCustomFields();

            // Create custom document properties in the project with the default names and values if we need to.
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_USI", customFields["MSP_USI"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_Owner", customFields["MSP_Owner"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_Status", customFields["MSP_Status"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_StatusNotes", customFields["MSP_StatusNotes"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_MiscData", customFields["MSP_MiscData"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_UserLogin", customFields["MSP_UserLogin"]);
            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_MSP_UserID", customFields["MSP_UserID"]);

            // Assign the custom document property names to the corresponding properties in the custom field collection.
            _session.CustomFields.SystemMspUsi = customFields["MSP_USI"];
            _session.CustomFields.SystemMspOwner = customFields["MSP_Owner"];
            _session.CustomFields.SystemMspStatus = customFields["MSP_Status"];
            _session.CustomFields.SystemMspStatusNotes = customFields["MSP_StatusNotes"];
            _session.CustomFields.SystemMspMiscData = customFields["MSP_MiscData"];
            _session.CustomFields.SystemMspUserLogin = customFields["MSP_UserLogin"];
            _session.CustomFields.SystemMspUserID = customFields["MSP_UserID"];
        }

        /// <summary>
        /// SearchForModels
        /// </summary>
        /// <param name="searchString">string to use in the search</param>
        /// <param name="url">Web Service URL</param>
        internal void SearchForModels(string searchString, string url)
        {
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);

            // Retrieve the available models matching the search string
            ProcessModelData[] availableProcessModels =
                client.GetProcessModels(searchString);

            // The list shows each model's Name and uses its ID as the value, which
            // InsertProcessModel takes later.
            _view.PopulateModelsList(availableProcessModels, "Name", "ID");
        }

        /// <summary>
        /// Remove all tasks, resources, and custom properties from the current project.
        /// </summary>
        internal void CleanProjectPlan()
        {
            // Task-change handling and the missing row ID check are turned off for the bulk delete
            // and turned back on further down, after resources are removed.
            _session.DisableBeforeTaskChangeEvent = true;
            _session.DisableMissingTaskRowIdCheck = true;

            // The user's calculation mode is saved and calculation set to manual so Project does
            // not recalculate after every delete; the saved mode is put back once deletion is
            // done.
            PjCalculation previousCalculationState = _session.CurrentProject.Application.Calculation;
            _session.CurrentProject.Application.Calculation = PjCalculation.pjManual;

            _session.CustomProperties.PopulateCustomDocumentPropertyCache();

            // Build list of summary tasks to remove
            IList<string> summaryTaskIDs = new List<string>();
            // Summary rows are identified by a Text30 value that starts with "summary", ignoring
            // case. Their IDs are gathered first so the deletion pass below never tests and
            // removes rows from the collection it is walking at the same time.
            foreach (Task task in _session.CurrentProject.Tasks)
            {
                if (task != null)
                {
                    string taskUsi = task.GetField(PjField.pjTaskText30);

                    // A null Text30 value would throw here, and this loop has no try/catch.
                    if (taskUsi.StartsWith("summary", StringComparison.OrdinalIgnoreCase))
                    {
                        summaryTaskIDs.Add(taskUsi);
                    }
                }
            }

            // Remove summary tasks
            for (int i = _session.CurrentProject.Tasks.Count; i > 0; i--)
            {
                // A failed delete is swallowed so one undeletable row does not stop the pass; any
                // row left here is still removed by the unconditional pass below.
                try
                {
                    Task task = _session.CurrentProject.Tasks[i];

                    if (task != null)
                    {
                        string taskUsi = task.GetField(PjField.pjTaskText30);

                        if (summaryTaskIDs.Contains(taskUsi))
                        {
                            task.Delete();
                        }
                    }
                }
                catch
                {
                    // In case we can't remove this row.
                }
            }

            System.Threading.Thread.Sleep(500);

            // Remove all remaining tasks
            for (int i = _session.CurrentProject.Tasks.Count; i > 0; i--)
            {
                // Unlike the summary pass, this loop has no try/catch, so a failed delete here
                // ends the method with the events still disabled and calculation still manual.
                Task task = _session.CurrentProject.Tasks[i];
                if (task != null)
                {
                    task.Delete();
                }
            }

            System.Threading.Thread.Sleep(500);

            // Remove all resources
            for (int i = _session.CurrentProject.Resources.Count; i > 0; i--)
            {
                Resource resource = _session.CurrentProject.Resources[i];
                if (resource != null)
                {
                    resource.Delete();
                }
            }

            // The property cache is filled before deletion and cleared afterwards; the removals
            // below run after the clear.
            _session.CustomProperties.ClearCustomDocumentPropertyCache();

            _session.DisableBeforeTaskChangeEvent = false;
            _session.DisableMissingTaskRowIdCheck = false;

            _session.CurrentProject.Application.Calculation = previousCalculationState;
            // A project recalculation runs only when the restored mode is automatic, so a user who
            // works in manual mode is not given one.
            if (_session.CurrentProject.Application.Calculation == PjCalculation.pjAutomatic)
            {
                _session.CurrentProject.Application.CalculateProject();
            }

            // Remove custom document properties
            CustomPropertyHelper.RemoveCustomProperty("ELVABEX_SYS_Server");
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
    }
}
