namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    using Microsoft.Office.Interop.MSProject;
    using Brametix.Welvator.Models.Domain.Entities.Assignments;
    using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
    using Resources = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Holds per-session state for the active project plan: the display names and status codes
    /// loaded from their stored documents, and the start and finish field ids that match the
    /// running Project version.
    /// </summary>
    internal class MSProjectSession
    {
        private Project _currentProject;
        private CustomFields _customFields;
        private CustomProperties _customProperties;
        private EntityNames _entityNames;
        private StatusCodes _statusCodes;
        private bool _entityNamesRefreshed;
        private bool _statusCodesRefreshed;
        private bool _disableMissingTaskRowIdCheck;
        private bool _disableBeforeTaskChangeEvent;
        private PjField _startField;
        private PjField _finishField;

        internal MSProjectSession()
        {
            _currentProject = Globals.Application.ActiveProject;
            _customProperties = new CustomProperties();
            _customFields = new CustomFields();
            _disableMissingTaskRowIdCheck = false;
            _disableBeforeTaskChangeEvent = false;
            EntityNamesRefreshed = false;
            StatusCodesRefreshed = false;
            // Entity names load before status codes. Each load fills in its fixed defaults and
            // saves, so both stores exist even before any server refresh.
            LoadEntityNames();
            LoadStatusCodes();

            // in office 2010, the PjField values changed.  Therefore we parse them from the string  XML value if on 2010 or later.
            // this is another ugly hacks due to MS reason for doing this.
            // see http://msdn.microsoft.com/en-us/library/office/gg278349.aspx for more details
            if (string.Compare(Globals.Application.Version, "14.0") > -1)
            {
                // On version 14.0 or later the start and finish field ids are parsed from these
                // numeric strings rather than taken from the named enum members. The comparison is
                // ordinal string comparison, so "9.0" sorts above "14.0" and also takes this
                // branch.
                _startField = (PjField)Enum.Parse(typeof(PjField), "188744965");
                _finishField = (PjField)Enum.Parse(typeof(PjField), "188744966");
            }
            else
            {
                // Before version 14.0 the named enum members are used as they stand.
                _startField = PjField.pjTaskStart;
                _finishField = PjField.pjTaskFinish;
            }
        }

        internal bool EntityNamesRefreshed
        {
            get
            {
                return _entityNamesRefreshed;
            }

            private set
            {
                _entityNamesRefreshed = value;
            }
        }

        internal bool StatusCodesRefreshed
        {
            get
            {
                return _statusCodesRefreshed;
            }

            private set
            {
                _statusCodesRefreshed = value;
            }
        }

        internal Project CurrentProject
        {
            get
            {
                return _currentProject;
            }

            set
            {
                _currentProject = value;
            }
        }

        internal PjField StartField
        {
            get { return _startField; }
        }

        internal PjField FinishField
        {
            get { return _finishField; }
        }

        internal CustomProperties CustomProperties
        {
            get
            {
                return _customProperties;
            }
        }

        internal EntityNames EntityNames
        {
            get
            {
                return _entityNames;
            }

            set
            {
                _entityNames = value;
            }
        }

        internal StatusCodes StatusCodes
        {
            get
            {
                return _statusCodes;
            }

            set
            {
                _statusCodes = value;
            }
        }

        internal CustomFields CustomFields
        {
            get
            {
                return _customFields;
            }
        }

        internal bool DisableMissingTaskRowIdCheck
        {
            get
            {
                return _disableMissingTaskRowIdCheck;
            }

            set
            {
                _disableMissingTaskRowIdCheck = value;
            }
        }

        internal bool DisableBeforeTaskChangeEvent
        {
            get
            {
                return _disableBeforeTaskChangeEvent;
            }

            set
            {
                _disableBeforeTaskChangeEvent = value;
            }
        }

        /// <summary>
        /// Loads the status codes from the xml document, populating the <see cref="StatusCodes"/> object.
        /// Checks to ensure that certain status codes exist.
        /// </summary>
        internal void LoadStatusCodes()
        {
            // A fresh object is built and reloaded, so edits made in memory but never saved are
            // dropped.
            _statusCodes = new StatusCodes();
            _statusCodes.Load();

            // We need to ensure that the fixed status codes exist.
            EnsureStatusCodeIsPresent(new AssignmentStatus(1, "Completed", "Completed", 4, 100));
            // A default is added only when no entry has the same statusCode. A stored entry with
            // code 2 is kept even when its text differs.
            EnsureStatusCodeIsPresent(new AssignmentStatus(2, "In Progress", "In Progress", 2, null));
            EnsureStatusCodeIsPresent(new AssignmentStatus(3, "Not Started", "Not Started", 3, 0));
            EnsureStatusCodeIsPresent(new AssignmentStatus(4, "In Trouble", "In Trouble", 1, null));
            EnsureStatusCodeIsPresent(new AssignmentStatus(5, "Not Required", "Not Required", 5, 100));

            // Saving here writes any defaults that were just added back to the store.
            _statusCodes.Save();
        }

        /// <summary>
        /// Loads the entity names from the xml document, populating the <see cref="EntityNames"/> object.
        /// Checks to make sure any entity names that should be in the document are present.
        /// </summary>
        internal void LoadEntityNames()
        {
            // A fresh object is built and reloaded here, as in LoadStatusCodes.
            _entityNames = new EntityNames();
            _entityNames.Load();

            /* Because we don't have a connection to welvator when we load
             * we need to hardcode the resource strings in case we don't update.
             * */
            EnsureEntityNameIsPresent(_entityNames, "Welvator");
            // The key doubles as the display text, so each default shows its own key until a
            // server refresh replaces it.
            EnsureEntityNameIsPresent(_entityNames, "Deliverable");
            EnsureEntityNameIsPresent(_entityNames, "Activity");
            EnsureEntityNameIsPresent(_entityNames, "Stage");
            EnsureEntityNameIsPresent(_entityNames, "In Trouble");
            EnsureEntityNameIsPresent(_entityNames, "In Progress");
            EnsureEntityNameIsPresent(_entityNames, "Not Started");
            EnsureEntityNameIsPresent(_entityNames, "Completed");
            EnsureEntityNameIsPresent(_entityNames, "Not Required");
            EnsureEntityNameIsPresent(_entityNames, "Routed For Approval");
            _entityNames.Save();
        }

        /// <summary>
        /// Updates the entity names from the given url, replaces the ones which currently exist and are different.
        /// </summary>
        /// <param name="url">Url to fetch the entity names from.</param>
        internal void UpdateEntityNameValues(string url)
        {
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
            Dictionary<string, string> newEntityNames = client.GetProcessEntityNames();
            // The store is reloaded before merging, so only keys returned by the server change.
            // Keys the server does not return keep their stored values.
            _entityNames = new EntityNames();
            _entityNames.Load();
            foreach (string entityName in newEntityNames.Keys)
            {
                UpdateEntityNameValue(_entityNames, newEntityNames, entityName);
            }
            _entityNames.Save();
            // This flag is set only after the save. If the web call or the save throws, the flag
            // stays false.
            EntityNamesRefreshed = true;
        }

        /// <summary>
        /// Updates the status codes from the given url.
        /// </summary>
        /// <param name="url">Url to fetch the status codes from.</param>
        internal void UpdateStatusCodeValues(string url)
        {
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
            List<AssignmentStatus> assignmentStatuses = client.GetAssignmentStatusCodes();
            // Each server entry is merged into the current list, so fixed defaults absent from the
            // server are kept. The flag is set only after the save.
            foreach (AssignmentStatus assignmentStatus in assignmentStatuses)
            {
                UpdateStatusCodeValue(assignmentStatus);
            }
            _statusCodes.Save();
            StatusCodesRefreshed = true;
        }

        /// <summary>
        /// Checks to make sure that the passed in entityName is present in the entityNames object.
        /// </summary>
        /// <param name="entityNames">entity names object</param>
        /// <param name="entityName">entity name</param>
        internal void EnsureEntityNameIsPresent(EntityNames entityNames, string entityName)
        {
            // The check and write use the _entityNames field, not the entityNames parameter.
            if (!_entityNames.Values.ContainsKey(entityName))
            {
                _entityNames.Values[entityName] = entityName;
            }
        }

        /// <summary>
        /// Checks to make sure that the passed in status code is present
        /// </summary>
        /// <param name="assignmentStatus">assignment status</param>
        internal void EnsureStatusCodeIsPresent(AssignmentStatus assignmentStatus)
        {
            if (!_statusCodes.Values.Any(x => x.statusCode == assignmentStatus.statusCode))
            {
                _statusCodes.Values.Add(assignmentStatus);
            }
        }

        /// <summary>
        /// Updates an entity name value to the one passed in from the web service.
        /// </summary>
        /// <param name="entityNames">entity names object</param>
        /// <param name="entityNamesDictionary">entity names returned from the web service</param>
        /// <param name="entityName">entity name</param>
        internal void UpdateEntityNameValue(EntityNames entityNames, Dictionary<string, string> entityNamesDictionary, string entityName)
        {
            // An existing key gets the server value and a resource override. A new key is stored
            // under its own name as the value, and no override is set for it.
            if (_entityNames.Values.ContainsKey(entityName))
            {
                _entityNames.Values[entityName] = entityNamesDictionary[entityName];
                Globals.AddinResourceManager.SetResourceOverride(entityName, _entityNames.Values[entityName]);
            }
            else
            {
                EnsureEntityNameIsPresent(_entityNames, entityName);
            }
        }

        /// <summary>
        /// Updates a status code value to the one passed in from the web service.
        /// </summary>
        /// <param name="assignmentStatus">assignment status returned from the web service</param>
        internal void UpdateStatusCodeValue(AssignmentStatus assignmentStatus)
        {
            // The first match by statusCode is replaced in place, so the list order stays the
            // same.
            AssignmentStatus existingAssignmentStatus = _statusCodes.Values.FirstOrDefault(status => status.statusCode == assignmentStatus.statusCode);

            if (existingAssignmentStatus != null)
            {
                int index = _statusCodes.Values.IndexOf(existingAssignmentStatus);
                _statusCodes.Values[index] = assignmentStatus;
            }
            else
            {
                EnsureStatusCodeIsPresent(assignmentStatus);
            }
        }

        /// <summary>
        /// Runs the plan's macro of the given name. A plan need not have it, so a failure is
        /// ignored.
        /// </summary>
        /// <param name="macroName">Name of the macro.</param>
        internal void RunMacro(string macroName)
        {
            try
            {
                Globals.Application.Macro(macroName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refreshes Ms Project's ViewApply.
        /// </summary>
        internal void RefreshWindow()
        {
            string errorCaption;
            int counter;

            try
            {
                CurrentProject = Globals.Application.ActiveProject;

                counter = 0;
                // Only the first entry of each list is applied. The loop breaks at once, and an
                // empty list applies nothing.
                foreach (string resourceView in CurrentProject.ResourceViewList)
                {
                    if (counter == 0)
                    {
                        Globals.Application.ViewApply(resourceView, true, false);
                        counter += 1;
                        break;
                    }
                }

                counter = 0;
                // The task view is applied after the resource view, so the task view is the one
                // left showing.
                foreach (string taskView in CurrentProject.TaskViewList)
                {
                    if (counter == 0)
                    {
                        Globals.Application.ViewApply(taskView, true, false);
                        counter += 1;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch also uses EntityNames to build its caption. If the "Welvator" key is
                // missing, the indexer throws from inside the catch.
                errorCaption = string.Format(Resources.ErrorCaption, EntityNames.Values["Welvator"]);
                MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
