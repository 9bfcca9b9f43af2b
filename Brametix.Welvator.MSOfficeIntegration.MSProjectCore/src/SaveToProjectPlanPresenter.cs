/*
 * Gets a project's assignments for the save-to-project-plan dialog from the server at a given URL.
 * It uses a web client for that URL, and if the call fails it disables the view's OK button before
 * rethrowing.
 */
using System;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
	/// <summary>
	/// Summary description for SaveToProjectPlanPresenter.
	/// </summary>
	internal class SaveToProjectPlanPresenter
	{
		#region Methods...
		#region Inner Properties/Methods
		private MSProjectSession _session = null;
		private SaveToProjectPlanForm _view = null;

		#endregion Inner Properties/Methods

		#region Constructors...

		internal SaveToProjectPlanPresenter()
		{
		}

		/// <summary>
		/// Like the form's constructor, this binds the session to Project's active project.
		/// </summary>
		internal SaveToProjectPlanPresenter(MSProjectSession session)
		{
			session.CurrentProject = Globals.Application.ActiveProject;
			this._session = session;
		}
		#endregion Constructors...

		#region Properties...

		internal SaveToProjectPlanForm View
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

		#endregion Properties...

		#region Methods...

		/// <summary>
		/// Builds a new client for each call, so each lookup goes to whichever URL the form passes
		/// in.
		/// </summary>
		internal AssignmentData GetProjectAssignments(string url, int projectID)
		{
			AssignmentData projectData = null;
			try
			{
				ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
				projectData = client.GetProjectAssignments(projectID);
			}
			catch (Exception)
			{
				 // Requires View to be set. The exception is rethrown for the form's handler to
				 // report.
				 _view.DisableOK();
				 throw;
			}
			return projectData;
		}

		#endregion Methods...


		#endregion Methods...

	}
}
