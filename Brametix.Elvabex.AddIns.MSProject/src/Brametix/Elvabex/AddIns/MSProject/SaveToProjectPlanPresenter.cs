using System;
using Brametix.Elvabex.Contracts;

namespace Brametix.Elvabex.AddIns.MSProject
{
    /// <summary>
    /// Logic for retrieving project, stage, deliverable, and activity data, and takes actions based on user's selection.
    /// </summary>
    internal class SaveToProjectPlanPresenter
    {
        /// <summary>
        /// Parametricless constructor.
        /// </summary>
        internal SaveToProjectPlanPresenter()
        {
        }

        internal SaveToProjectPlanPresenter(MSProjectSession session)
        {
            // The active project is captured at construction, matching the form.
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;
            _session = session;
        }

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        internal SaveToProjectPlanForm View
        {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// Gets the project assignments from the given welvator server.
        /// </summary>
        /// <param name="url">The url of the server.</param>
        /// <param name="projectID">The project id.</param>
        /// <returns>An assignment data container.</returns>
        internal AssignmentData GetProjectAssignments(string url, int projectID)
        {
            AssignmentData assignmentData = null;

            try
            {
                ProjectIntegrationProxy proxy = ProjectIntegrationProxy.CreateProxy(url, ProjectIntegrationProxy.ServiceName);
                assignmentData =  proxy.GetProjectAssignments(projectID);
            }
            catch (ProxyException ex)
            {
                // _view must be assigned before this call. Only the message of the ProxyException
                // is kept when it is rethrown. Other exceptions pass through unchanged, and a null
                // result means the form loads nothing.
                this._view.DisableOK();
                throw new Exception(ex.Message);
            }

            return assignmentData;
        }

        private MSProjectSession _session;
        private SaveToProjectPlanForm _view;
    }
}
