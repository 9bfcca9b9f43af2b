/*
 * Integrates with Microsoft Project by subscribing to its task-change, new-task, window and close
 * events and by wiring six ribbon or command-bar commands. A session is created on first need and
 * shared by the command and task handlers. SetMenuState binds that session to the active project
 * and enables controls from the project, deliverable, activity and server custom properties.
 * Commands open modal dialogs or run a task refresh, and the refresh and team-member commands
 * detach the task-change handler while they run. BeforeTaskChangeEvent vets status and owner
 * edits, rewrites the task's pipe-separated misc data, and tags new or inserted rows, using the
 * row IDs that BeforeTaskNewEvent records.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Brametix.Welvator.Models.Domain.Exceptions;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using Brametix.Shared.AddIns;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Help = System.Windows.Forms.Help;
using Resources = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
	/// <summary>
	/// Add-in host object for Microsoft Project: the base OfficeAddIn receives the application
	/// object, and this class supplies the Project-specific name, version, window position and
	/// command bars, plus the event and command handling built on them.
	/// </summary>
	public class MSProjectAddIn : OfficeAddIn
	{
		#region Private Fields

		/// <summary>
		/// Marker value stamped into a task's Text30 field when its subproject read-only flag
		/// changes; a task whose USI equals it is treated as an inserted row and is not registered
		/// as a new non-linked task.
		/// </summary>
		private const string InsertedProjectGUID = "67e2e159-816e-4f17-bede-7e4f82169524";

		private List<CommandBarButton> _buttons;
		/// <summary>
		/// Each delegate is kept in a field because removing a COM event handler needs the same
		/// delegate instance that was added; the task-change delegate in particular is removed and
		/// re-added many times.
		/// </summary>
		private _EProjectApp2_ProjectBeforeTaskChangeEventHandler _event_ChangeTaskEvent;
		private _EProjectApp2_ProjectBeforeTaskNewEventHandler _event_BeforeTaskNewEvent;
		private _EProjectApp2_WindowActivateEventHandler _event_ActivateProjectEvent;
		private _EProjectApp2_WindowDeactivateEventHandler _event_DeactivateProjectEvent;
		private _EProjectDoc_BeforeCloseEventHandler _event_CloseProjectEvent;
		private _EProjectApp2_ProjectBeforeCloseEventHandler _event_ProjectClose;

		/// <summary>
		/// Created by InitializeSession the first time menus are set while a project window is
		/// open, then kept; later activations only reassign its CurrentProject. The command
		/// handlers read it without a null check, so they expect that setup to have run.
		/// </summary>
		private MSProjectSession _session;
		private CommandBars _commandBars;
		/// <summary>
		/// Row IDs captured by BeforeTaskNewEvent; each new-task event replaces the list, and
		/// BeforeTaskChangeEvent clears it once it has processed the IDs.
		/// </summary>
		private List<int> _newRowIDs;

		#endregion
		#region Constructors

		/// <summary>
		/// Creates the host-event delegates and attaches the application events; the document's
		/// BeforeClose is attached when a project becomes active.
		/// </summary>
		public MSProjectAddIn(object application, Product product, IntPtr hwnd)
			: base(application, product, hwnd)
		{
			_newRowIDs = new List<int>();
			// Cached so the CommandBars override returns this same object instead of asking the
			// application each time.
			_commandBars = Application.CommandBars;
			_event_ChangeTaskEvent = new _EProjectApp2_ProjectBeforeTaskChangeEventHandler(BeforeTaskChangeEvent);
			_event_BeforeTaskNewEvent = new _EProjectApp2_ProjectBeforeTaskNewEventHandler(BeforeTaskNewEvent);
			_event_ActivateProjectEvent = new _EProjectApp2_WindowActivateEventHandler(ActivateProjectEvent);
			_event_DeactivateProjectEvent = new _EProjectApp2_WindowDeactivateEventHandler(DeactivateProjectEvent);
			_event_CloseProjectEvent = new _EProjectDoc_BeforeCloseEventHandler(CloseProjectEvent);
			_event_ProjectClose = new _EProjectApp2_ProjectBeforeCloseEventHandler(ProjectCloseEvent);

			// Only the task-change handler is later detached and reattached around bulk edits; the
			// other application handlers attached here are not detached anywhere in this class.
			new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange").AddEventHandler(Application, _event_ChangeTaskEvent);
			new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskNew").AddEventHandler(Application, _event_BeforeTaskNewEvent);
			new ComAwareEventInfo(typeof(_EProjectApp2_Event), "WindowActivate").AddEventHandler(Application, _event_ActivateProjectEvent);
			new ComAwareEventInfo(typeof(_EProjectApp2_Event), "WindowDeactivate").AddEventHandler(Application, _event_DeactivateProjectEvent);
			new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeClose").AddEventHandler(Application, _event_ProjectClose);
		}

		#endregion
		#region Public Properties

		public Microsoft.Office.Interop.MSProject.Application Application
		{
			// Casts the host object given to the base constructor; any other object type makes
			// this throw InvalidCastException on first use.
			get { return (Microsoft.Office.Interop.MSProject.Application)base.Application; }
		}

		#endregion
		#region Public Methods

		/// <summary>
		/// Base startup runs first, then each ribbon button, found by its id, gets its Click
		/// handler, and SetMenuState sets the initial enabled state for whatever project is open.
		/// </summary>
		protected override void OnStartup()
		{
			base.OnStartup();

			SscButtonContainer.GetButton("SaveAsProjectPlan").Click += SaveAsProjectPlan_RibbonClick;
			SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Click += ToolsRefreshDataFromServer_RibbonClick;
			SscButtonContainer.GetButton("InsertWelvatorTeamMember").Click += InsertWelvatorTeamMember_RibbonClick;
			SscButtonContainer.GetButton("InsertWelvatorModel").Click += InsertWelvatorModel_RibbonClick;
			SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Click += WelvatorForMSProjectHelp_RibbonClick;
			SscButtonContainer.GetButton("AboutWelvatorForMSProject").Click += AboutWelvatorForMSProject_RibbonClick;

			SetMenuState();
		}

		public override string ApplicationName
		{
			get { return Application.Name; }
		}

		public override int ApplicationVersion
		{
			// Parses the host's version string with invariant culture so the dot decimal separator
			// works on any locale, then truncates: "14.0" becomes 14.0 and then 14.
			get { return (int)Convert.ToDouble(Application.Version, CultureInfo.InvariantCulture); }
		}

		protected override CommandBars CommandBars
		{
			get { return _commandBars; }
		}

		/// <summary>
		/// Always throws NotSupportedException, whatever the wait flag.
		/// </summary>
		public override void SetCursor(bool wait)
		{
			throw new NotSupportedException();
		}

		public override RectangleF GetApplicationPosition()
		{
			// Builds the rectangle from the application window's left, top, width and height as
			// Project reports them.
			return new RectangleF(Application.Left, Application.Top, Application.Width, Application.Height);
		}

		#endregion

		#region Update Menus

		/// <summary>
		/// Retitles the legacy command-bar items with resource format strings filled with the
		/// session's display names. Each control is looked up by tag, and FindControl returns null
		/// when no control carries that tag, so missing items are skipped. Any exception is
		/// swallowed, which leaves the remaining captions unchanged.
		/// </summary>
		public void UpdateMenus(string oldWelvatorPEN)
		{
			try
			{
				// Update menu names
				string welvatorName = _session != null ?
					_session.EntityNames.Values["Welvator"] :
					string.Empty;
				// With no session or an empty display name the built-in default name is used, so
				// these captions are never formatted with an empty name.
				if (string.IsNullOrEmpty(welvatorName))
				{
					welvatorName = "Welvator";
				}

				CommandBarControl control =
					Application.CommandBars.FindControl(MsoControlType.msoControlPopup, Type.Missing, "SaveToWelvator", false);
				if (control != null)
				{
					control.Caption = string.Format(Resources.MenuItemSaveTo, welvatorName);
				}

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "SaveAsProjectPlan", false);
				if (control != null)
				{
					control.Caption = string.Format(Resources.MenuItemSaveAs, _session.EntityNames.Values["Deliverable"], _session.EntityNames.Values["Activity"]);
				}

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
				if (control != null)
				{
					control.Caption = string.Format(Resources.MenuItemInsertTeamMember, welvatorName);
				}

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "WelvatorForMSProjectHelp", false);
				if (control != null)
				{
					control.Caption = string.Format(Resources.MenuItemHelp, welvatorName);
				}

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "AboutWelvatorForMSProject", false);
				if (control != null)
				{
					control.Caption = string.Format(Resources.MenuItemAbout, welvatorName);
				}
			}
			catch (Exception)
			{
				// Do nothing
			}
		}

		#endregion

		#region Private Eventhandlers

		#region SaveAsProjectPlan

		/// <summary>
		/// Command-bar click adapter: forwards to the ribbon handler with a null sender and fresh
		/// EventArgs, leaving cancelDefault unchanged; the other _Click methods below work the same
		/// way.
		/// </summary>
		private void SaveAsProjectPlan_Click(CommandBarButton button, ref bool cancelDefault)
		{
			SaveAsProjectPlan_RibbonClick(null, new EventArgs());
		}

		/// <summary>
		/// Chooses the dialog by which ID custom property is positive, checked in the order
		/// activity, deliverable, project; for example activity 0, deliverable 12, project 5 opens
		/// the deliverable dialog. Every branch links presenter and view both ways before showing
		/// the form modally.
		/// </summary>
		private void SaveAsProjectPlan_RibbonClick(object sender, EventArgs e)
		{
			if (!RefreshHelper.IsEditing())
			{
				try
				{
					int activityId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
					int deliverableId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
					int projectId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");

					if (activityId > 0)
					{
						SaveAsActivityForm form = new SaveAsActivityForm(_session);
						SaveAsActivityPresenter presenter = new SaveAsActivityPresenter(_session);
						presenter.View = form;
						form.Presenter = presenter;
						form.ShowDialog();
					}
					else if (deliverableId > 0)
					{
						SaveAsDeliverableForm form = new SaveAsDeliverableForm(_session);
						SaveAsDeliverablePresenter presenter = new SaveAsDeliverablePresenter(_session);
						presenter.View = form;
						form.Presenter = presenter;
						form.ShowDialog();
					}
					else if (projectId > 0)
					{
						SaveToProjectPlanForm form = new SaveToProjectPlanForm(_session);
						SaveToProjectPlanPresenter presenter = new SaveToProjectPlanPresenter(_session);
						presenter.View = form;
						form.Presenter = presenter;
						form.ShowDialog();
					}
					else
					{
						// None of the three IDs is positive, so the plan is not linked and saving
						// is refused with an error box.
						string caption = string.Format(Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
						MessageBox.Show(Resources.CannotSaveMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch (Exception ex)
				{
					Globals.ShowUnhandledException(ex);
				}
			}
			else
			{
				// Shown whenever RefreshHelper reports an edit in progress; the caption is the
				// error format filled with the session's display name.
				string caption = Resources.ErrorCaption;
				caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
				string text = Resources.CurrentlyEditing;
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region Insert Welvator Model

		private void InsertWelvatorModel_Click(CommandBarButton button, ref bool cancelDefault)
		{
			InsertWelvatorModel_RibbonClick(null, new EventArgs());
		}

		/// <summary>
		/// Offers the model selection dialog once the inserted subprojects are saved. The form is
		/// created before the try so that the error path can close it.
		/// </summary>
		private void InsertWelvatorModel_RibbonClick(object sender, EventArgs e)
		{
			if (!RefreshHelper.IsEditing())
			{
				SelectModelForm form = new SelectModelForm(_session);

				try
				{
					bool unsavedFound = false;

					// Sanity Check - Deny if any project is unsaved, 
					// because Linked project load might have problems
					foreach (Subproject subproject in _session.CurrentProject.Subprojects)
					{
						// Subprojects with no loaded source project are skipped; each unsaved one
						// gets a save prompt, and Saved is read again afterwards.
						if (subproject.SourceProject != null &&
							!subproject.SourceProject.Saved)
						{
							unsavedFound = true;
							Application.SaveProjectIfDirty("Inserted projects must be saved before inserting a new model.");
							if (subproject.SourceProject.Saved)
							{
								unsavedFound = false;
							}
						}
					}
					// The flag holds the outcome for the last subproject that was prompted; if
					// that one is still unsaved, the command ends without opening the dialog.
					if (unsavedFound)
					{
						return;
					}

					SelectModelPresenter presenter = new SelectModelPresenter(_session);
					presenter.View = form;
					form.Presenter = presenter;
					form.ShowDialog();
				}
				catch (Exception ex)
				{
					string caption = Resources.ErrorCaption;
					caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
					DialogResult diagResult = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					if (diagResult == DialogResult.OK)
					{
						// After the OK-only error box, a dialog that is not visible is closed, and
						// a second box says that the insert did not complete.
						if (!form.Visible)
						{
							form.Close();
						}
						string error = Resources.InsertModelIncompleteMessage;
						MessageBox.Show(error, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				string caption = Resources.ErrorCaption;
				caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
				string text = Resources.CurrentlyEditing;
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region InsertWelvatorTeamMember

		private void InsertWelvatorTeamMember_Click(CommandBarButton button, ref bool cancelDefault)
		{
			InsertWelvatorTeamMember_RibbonClick(null, new EventArgs());
		}

		/// <summary>
		/// Detaches the task-change handler for the whole dialog so that task fields written while
		/// team members are inserted are not vetted by BeforeTaskChangeEvent; the finally block
		/// reattaches it whether the dialog succeeds or throws.
		/// </summary>
		private void InsertWelvatorTeamMember_RibbonClick(object sender, EventArgs e)
		{
			if (!RefreshHelper.IsEditing())
			{

				try
				{
					ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
					eventInfo.RemoveEventHandler(Application, _event_ChangeTaskEvent);

					// Insert the team members into MSP
					SelectUsersForm form = new SelectUsersForm(_session);
					SelectUsersPresenter presenter = new SelectUsersPresenter(_session);
					presenter.View = form;
					form.Presenter = presenter;
					form.ShowDialog();
				}
				catch (Exception ex)
				{
					string caption = Resources.ErrorCaption;
					caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
					DialogResult diagResult = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					if (diagResult == DialogResult.OK)
					{
						string error = Resources.InsertTeamMemberIncompleteMessage;
						MessageBox.Show(error, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Reattach pre-task change event handler					
					ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
					eventInfo.AddEventHandler(Application, _event_ChangeTaskEvent);
				}
			}
			else
			{
				string caption = Resources.ErrorCaption;
				caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
				string text = Resources.CurrentlyEditing;
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region ToolsRefreshDataFromServer

		private void ToolsRefreshDataFromServer_Click(CommandBarButton button, ref bool cancelDefault)
		{
			ToolsRefreshDataFromServer_RibbonClick(null, new EventArgs());
		}

		private void ToolsRefreshDataFromServer_RibbonClick(object sender, EventArgs e)
		{
			if (!RefreshHelper.IsEditing())
			{
				try
				{
					ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
					eventInfo.RemoveEventHandler(Application, _event_ChangeTaskEvent);

					// TaskData is built from the session and refreshes while the task-change
					// handler is detached; the finally block below puts the handler back.
					TaskData taskData = new TaskData(_session);
					taskData.Refresh();
				}
				catch (Exception ex)
				{
					string text = ex.Message;
					// Matches LocalizedException by exact runtime type, so a subclass instance
					// keeps its own message. For an invalid-owner error the text names the parent
					// level: the activity name when the ActivityID property is positive, otherwise
					// the deliverable name.
					if (ex.GetType() == typeof(LocalizedException))
					{
						LocalizedException localEx = (LocalizedException)ex;
						if (localEx.Error == WelvatorErrorCode.InvalidOwner)
						{
							int activityId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
							string parentEntityName = _session.EntityNames.Values["Deliverable"];
							if (activityId > 0)
							{
								parentEntityName = _session.EntityNames.Values["Activity"];
							}
							text = string.Format(
								Resources.RefreshInvalidOwner,
								_session.EntityNames.Values["Welvator"],
								parentEntityName);
						}
					}

					string caption = Resources.ErrorCaption;
					caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
					// Shows the error, then a notice that the refresh is incomplete; that notice's
					// format takes a line break as its first argument and the display name as its
					// second.
					DialogResult diagResult = MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					if (diagResult == DialogResult.OK)
					{
						string error = Resources.RefreshIncompleteMessage;
						error = string.Format(error, Environment.NewLine, _session.EntityNames.Values["Welvator"]);
						MessageBox.Show(error, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Reattach pre-task change event handler
					ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
					eventInfo.AddEventHandler(Application, _event_ChangeTaskEvent);
				}
			}
			else
			{
				string caption = Resources.ErrorCaption;
				caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
				string text = Resources.CurrentlyEditing;
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region AboutWelvatorForMsProject

		private void AboutWelvatorForMSProject_Click(CommandBarButton button, ref bool cancelDefault)
		{
			AboutWelvatorForMSProject_RibbonClick(null, new EventArgs());
		}

		private void AboutWelvatorForMSProject_RibbonClick(object sender, EventArgs e)
		{
			try
			{
				// Display the about dialog.
				Globals.UIHelper.ShowAboutDialog(Globals.AddinResourceManager, true);
			}
			catch (Exception ex)
			{
				Globals.ShowUnhandledException(ex);
			}
		}

		#endregion

		#region WelvatorForMsProjectHelp

		private void WelvatorForMSProjectHelp_Click(CommandBarButton button, ref bool cancelDefault)
		{
			WelvatorForMSProjectHelp_RibbonClick(null, new EventArgs());
		}

		private void WelvatorForMSProjectHelp_RibbonClick(object sender, EventArgs e)
		{
			try
			{
				// Opens the help file by relative file name with no parent control; any failure
				// goes to the shared unhandled-exception display.
				Help.ShowHelp(null, "WelvatorMSProjectAddin.chm");
			}
			catch (Exception ex)
			{
				Globals.ShowUnhandledException(ex);
			}
		}

		#endregion

		#endregion

		#region Private Methods

		/// <summary>
		/// Version 14 or later uses the ribbon and earlier hosts use command bars; for example
		/// "12.0" parses to 12 and takes InitializeMenuItems. Both paths bind the session to the
		/// active project when a window is open.
		/// </summary>
		public void SetMenuState()
		{
			if (ApplicationVersion >= 14)
			{
				InitializeRibbon();
			}
			else
			{
				InitializeMenuItems();
			}
		}

		/// <summary>
		/// SetMenuState must run first because it binds the session to the newly active project,
		/// whose custom properties CheckStartupOptions then reads.
		/// </summary>
		public void ActivateProjectEvent(Window window)
		{
			SetMenuState();
			CheckStartupOptions();
		}

		/// <summary>
		/// Reapplies the menu state on deactivation; when no window is left, the init methods
		/// disable the controls.
		/// </summary>
		public void DeactivateProjectEvent(Window window)
		{
			SetMenuState();
		}

		/// <summary>
		/// Handles the active document's BeforeClose. The window count still includes the closing
		/// project, so a count minus one equal to zero means the last one is closing; for example
		/// one open window gives 1 - 1 = 0 and disables every control. The command-bar branch sets
		/// Enabled without null checks, so each tagged control must exist.
		/// </summary>
		public void CloseProjectEvent(Project target)
		{
			// When the last project is closed, we may as well deselect all of the menus. This
			// makes sense in the separate MS Project Process, and allows us to fire this
			// event from a spinnet (which does not fire a DeactivateProjectEvent when a 
			// project is closed).
			int numberOpenProjects = Globals.Application.Windows2.Count;
			if (numberOpenProjects - 1 == 0)
			{
				if (ApplicationVersion >= 14)
				{
					SetRibbonControlsEnabledState(false);
				}
				else
				{
					CommandBarControl control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "SaveAsProjectPlan", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorModel", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "ToolsRefreshDataFromServer", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "WelvatorForMSProjectHelp", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "AboutWelvatorForMSProject", false);
					if (control.Enabled)
						control.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Application-level counterpart of CloseProjectEvent, with the same last-project test and
		/// disabling; this handler never sets cancel, so it never stops the close.
		/// </summary>
		public void ProjectCloseEvent(Project target, ref bool cancel)
		{
			// When the last project is closed, we may as well deselect all of the menus. This
			// makes sense in the separate MS Project Process, and allows us to fire this
			// event from a spinnet (which does not fire a DeactivateProjectEvent when a 
			// project is closed).
			int numberOpenProjects = Globals.Application.Windows2.Count;
			if (numberOpenProjects - 1 == 0)
			{
				if (ApplicationVersion >= 14)
				{
					SetRibbonControlsEnabledState(false);
				}
				else
				{
					CommandBarControl control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "SaveAsProjectPlan", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorModel", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "ToolsRefreshDataFromServer", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "WelvatorForMSProjectHelp", false);
					if (control.Enabled)
						control.Enabled = false;

					control =
						Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "AboutWelvatorForMSProject", false);
					if (control.Enabled)
						control.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Vets an edit to a task before Project applies it, and setting cancel to true rejects the
		/// edit. Status and owner edits are checked only for plans whose ProjectID property is
		/// positive; inserted-row tagging runs only when the PM system name property is set.
		/// </summary>
		public void BeforeTaskChangeEvent(Task tsk, PjField fld, object newValue, ref bool cancel)
		{
			// With no session, or with the session flag that suspends vetting, every edit passes;
			// this return comes before the detach, so no reattach is needed.
			if (_session == null || _session.DisableBeforeTaskChangeEvent)
			{
				return;
			}

			// Classification comes from substrings of the task's USI. A task stays a plain project
			// task unless its USI names a deliverable, stage, gate or activity; for example a USI
			// containing "PMActivity" sets isActivity, clears isProjectTask and leaves
			// isDeliverable false, while "PMStage" only clears isProjectTask.
			bool isDeliverable = false;
			bool isActivity = false;
			bool isProjectTask = true;
			bool summaryTask = false;
			bool isGate = false;

			string usi = CustomFieldHelper.GetTaskUsi(_session, tsk);
			// A taskIndex of 0 is what later triggers processing of the pending new-row IDs.
			int taskIndex = Convert.ToInt32(tsk.GetField(PjField.pjTaskIndex));

			if (usi.Contains("PMGate"))
			{
				isGate = true;
			}
			if (usi.Contains("PMActivity") ||
				usi.Contains("ProjectActivity"))
			{
				isActivity = true;
			}
			if (usi.Contains("PMDeliverable") ||
				usi.Contains("PMStage") ||
				usi.Contains("PMGate") ||
				usi.Contains("PMActivity") ||
				usi.Contains("ProjectActivity"))
			{
				isProjectTask = false;
			}
			if (usi.Contains("PMDeliverable"))
			{
				isDeliverable = true;
			}

			summaryTask = RefreshHelper.IsSummaryTask(usi);

			// Detach Event
			ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
			// Detached so that the SetField calls below (percent complete, resource names, Text30)
			// do not re-enter this handler; the finally block reattaches it on every exit after
			// this point, exceptions included.
			eventInfo.RemoveEventHandler(Application, _event_ChangeTaskEvent);

			try
			{
			// A status edit is recognised by field name, as "pjTask" plus the configured status
			// custom field, so a configured field of Text5 would match pjTaskText5; re-entering
			// the task's current status is ignored.
			if (_session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID") > 0)
			{
				// Handle Welvator status change
				if (fld.ToString() == "pjTask" + _session.CustomFields.SystemMspStatus &&
					CustomFieldHelper.GetTaskStatus(_session, tsk) != newValue.ToString())
				{
					bool hasErrors = false;
					if (!isProjectTask)
					{
						// Deliverables, stages, gates and activities follow the stricter rules,
						// but summary rows and gates reject any status edit outright.
						if (!summaryTask && !isGate)
						{
							// The rules form an else-if chain, so only the first match shows a
							// message and cancels: en route, active workflow, routed for
							// completion or stage-gate approval on deliverables and activities,
							// Completed while routing is enabled or a workflow exists, Not
							// Required on a deliverable without that option, and an activity whose
							// parent's first outline child (OutlineChildren is 1-based) has an
							// active workflow that requires activities complete.
							if (CustomFieldHelper.GetEnRouteFromMiscData(_session, tsk))
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									newValue + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}
							else if (CustomFieldHelper.GetWorkflowActiveFromMiscData(_session, tsk))
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									newValue + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}
							else if ((isDeliverable || isActivity) &&
								RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.RoutedForCompletionApproval)
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									newValue + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}
							else if ((isDeliverable || isActivity) &&
								RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.RoutedForStageGateApproval)
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									newValue + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}
							else if (CustomFieldHelper.GetRoutingEnabledFromMiscData(_session, tsk) &&
								RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.Completed)
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									_session.EntityNames.Values["Completed"] + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}
							else if (CustomFieldHelper.GetHasWorkflowFromMiscData(_session, tsk) &&
									 RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.Completed)
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									_session.EntityNames.Values["Completed"] + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}
							else if (!CustomFieldHelper.GetNotRequiredEnabledFromMiscData(_session, tsk) &&
									 RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.NotRequired &&
									 isDeliverable != false)
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									_session.EntityNames.Values["Not Required"] + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}
							else if (isActivity &&
									 CustomFieldHelper.GetWorkflowActiveFromMiscData(_session, tsk.OutlineParent.OutlineChildren[1]) &&
									 CustomFieldHelper.GetWorkflowRequireActivitiesComplete(_session, tsk.OutlineParent.OutlineChildren[1]))
							{
								string caption = string.Format(
									Resources.ErrorCaption,
									_session.EntityNames.Values["Welvator"]);
								MessageBox.Show(
									newValue + Resources.InvalidTaskStatusMessage,
									caption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								hasErrors = true;
								cancel = true;
							}

							// Update Status
							if (!hasErrors)
							{
								// Stores the numeric status code in slot 4 of the misc data so
								// that it matches the new status name.
								if (CustomFieldHelper.GetTaskStatus(_session, tsk) != newValue.ToString())
								{
									SetMiscDataStatusCode(
									   RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session),
									   tsk);
								}
								// Percent complete follows the status entry whose appName equals
								// the new value; with no such entry, or no percentage on it, the
								// field is left as it is.
								AssignmentStatus status = _session.StatusCodes.Values
									.FirstOrDefault(item => item.appName == newValue.ToString());
								if (status != null && status.percentComplete != null)
								{
									tsk.SetField(PjField.pjTaskPercentComplete, status.percentComplete.ToString());
								}
							}
						}
						else
						{
							// Summary tasks and gates: any status edit is cancelled without a
							// message.
							cancel = true;
						}
					}
					else
					{
						// Plain project tasks reject only Not Required and the two
						// routed-for-approval statuses; these are separate ifs, but one status
						// code can match at most one of them.
						if (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.NotRequired)
						{
							string caption = string.Format( Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
							MessageBox.Show(
								_session.EntityNames.Values["Not Required"] + Resources.InvalidTaskStatusMessage,
								caption,
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							hasErrors = true;
							cancel = true;
						}
						if (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.RoutedForCompletionApproval)
						{
							string caption = string.Format(
								Resources.ErrorCaption,
								_session.EntityNames.Values["Welvator"]);
							MessageBox.Show(
								_session.EntityNames.Values["Routed For Approval"] + Resources.InvalidTaskStatusMessage,
								caption,
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							hasErrors = true;
							cancel = true;
						}
						if (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == (int)AssignmentStatusCode.RoutedForStageGateApproval)
						{
							string caption = string.Format(
								Resources.ErrorCaption,
								_session.EntityNames.Values["Welvator"]);
							MessageBox.Show(
								newValue + Resources.InvalidTaskStatusMessage,
								caption,
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							hasErrors = true;
							cancel = true;
						}
							// Update Status
						if (!hasErrors)
						{
							if (CustomFieldHelper.GetTaskStatus(_session, tsk) != newValue.ToString())
							{
								SetMiscDataStatusCode(
								RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session),
								tsk);
							}
							AssignmentStatus status = _session.StatusCodes.Values
								.FirstOrDefault(item => item.appName == newValue.ToString());
							if (status != null && status.percentComplete != null)
							{
								tsk.SetField(PjField.pjTaskPercentComplete, status.percentComplete.ToString());
							}
						}
					}
				}

				// Handle Owner change
				string owner = string.Empty;
				// A cleared owner cell arrives as null and is treated as an empty name, which maps
				// to user ID -1 below.
				if (newValue == null)
				{
					owner = string.Empty;
				}
				else
				{
					owner = newValue.ToString();
				}
				string welvatorOwner = CustomFieldHelper.GetTaskOwner(_session, tsk);
				// An owner edit is recognised the same way as a status edit, through the
				// configured owner custom field, and only when the value differs from the stored
				// owner.
				if (fld.ToString() == "pjTask" + _session.CustomFields.SystemMspOwner &&
					welvatorOwner != owner)
				{
					if (!isProjectTask)
					{
						if (!summaryTask && !isGate)
						{
							// The resolved ID goes into slot 3 of the misc data: 0 for [NONE], -1
							// for an empty name, otherwise the matching resource's positive ID, or
							// 0.
							int ownerUserId = GetWelvatorUserIDFromUserName(owner);
							SetMiscDataUserID(ownerUserId, tsk);
							// When the task has no resources yet, any new owner other than [NONE]
							// also becomes its resource name.
							if (tsk.ResourceNames == string.Empty && owner != "[NONE]")
							{
								// Only a version string exactly equal to "12.0" takes the path
								// that restores percent complete.
								if(string.Compare(Globals.Application.Version, "12.0") == 0) {
									// This is a workaround for a bug in MSP12 - the % complete was being set to 0 when entering both Owner and 
									// Resource Name when assignments is enabled.  Apperently MSP12 is doing some behind the scenes set of this field.
									string pComplete = tsk.GetField(PjField.pjTaskPercentComplete);
									tsk.SetField(PjField.pjTaskResourceNames, owner);
									tsk.SetField(PjField.pjTaskPercentComplete, pComplete);
								} else {
									tsk.SetField(PjField.pjTaskResourceNames, owner);
								}
							}
						}
						else
						{
							// Summary tasks and gates cannot change owner, and the edit is
							// cancelled silently.
							cancel = true;
						}
					}
					else
					{
						int ownerUserId = GetWelvatorUserIDFromUserName(owner);
						SetMiscDataUserID(ownerUserId, tsk);
						if (tsk.ResourceNames == string.Empty && owner != "[NONE]")
						{
							if(string.Compare(Globals.Application.Version, "12.0") == 0) {
								// This is a workaround for a bug in MSP12 - the % complete was being set to 0 when entering both Owner and 
								// Resource Name when assignments is enabled.  Apperently MSP12 is doing some behind the scenes set of this field.
								string pComplete = tsk.GetField(PjField.pjTaskPercentComplete);
								tsk.SetField(PjField.pjTaskResourceNames, owner);
								tsk.SetField(PjField.pjTaskPercentComplete, pComplete);
							} else {
								tsk.SetField(PjField.pjTaskResourceNames, owner);
							}
						}
					}
				}
			}

			// Update Inserted Project flags
			if (_session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_PMSystemName").Length > 0)
			{
				// This block runs whenever the PM system name property is non-empty, even for
				// plans without a positive ProjectID, and it decides whether the task is an
				// inserted row or a new non-linked task.
				bool isInsertedRow = false;

				// Any failure while detecting inserted tasks is ignored. isInsertedRow then keeps
				// whatever it reached before the failure.
				try
				{
					// Fields are compared by enum name string; a change to the subproject
					// read-only flag stamps the marker into Text30.
					if (fld.ToString() == PjField.pjTaskSubprojectReadOnly.ToString())
					{
						tsk.SetField(PjField.pjTaskText30, InsertedProjectGUID);
						isInsertedRow = true;
					}
					if (fld.ToString() == PjField.pjTaskSubproject.ToString())
					{
						isInsertedRow = true;
					}
					if (usi == InsertedProjectGUID)
					{
						isInsertedRow = true;
					}

					// Update the data if the Task is not on this project at all somewhere down inside an 
					// inserted subproject.  This should catch tasks the may have gotten ripped off a project;
					// MSProject nullifies certain parent/child references when there is a subproject in play.
					object val = _session.CurrentProject.GetType().GetProperty("Project").GetValue(_session.CurrentProject, null);

					// The value of a property named Project, read through reflection from the
					// current project object, is compared as text with the task's Project name; a
					// mismatch marks the task as coming from another project.
					string currentProjectName = val.ToString();
					if (tsk.Project != currentProjectName)
					{
						isInsertedRow = true;
					}
				}
				catch (Exception) { }


				// A task with no USI that is not an inserted row is registered as a new non-linked
				// task with an empty USI.
				if (usi == string.Empty && !isInsertedRow)
				{
					CustomFieldHelper.CreateNewNonWelvatorTask(_session, tsk, string.Empty);
				}
				else if (_newRowIDs.Count > 0 && taskIndex == 0)
				{
					// Pending new-row IDs are processed only when the changed task's index is 0.
					// Each ID within the task count that names a task with a duplicate USI is
					// registered again with the USI that IsDuplicateTaskUsi sets through its ref
					// argument; for example with 10 tasks, the IDs [3, 12] check only row 3.
					Dictionary<string, int> nonWelvatorUsis = CustomFieldHelper.GetNonWelvatorTasksUsi(_session);
					foreach (int newRowID in _newRowIDs)
					{
						string newUsi = string.Empty;

						// Dummy check, we don't have the right as per the extreme hack, so let top level update work for now.
						if (newRowID <= _session.CurrentProject.Tasks.Count && (_session.CurrentProject.Tasks[newRowID] != null && CustomFieldHelper.IsDuplicateTaskUsi(nonWelvatorUsis, _session, _session.CurrentProject.Tasks[newRowID], ref newUsi)))
						{
							CustomFieldHelper.CreateNewNonWelvatorTask(_session, _session.CurrentProject.Tasks[newRowID], newUsi);
						}
					}
					_newRowIDs.Clear();
				}
			}
			}
			finally
			{
			// Reattach Event
			eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
			// Runs after every exit from the try, including cancelled edits and exceptions, so
			// later edits are vetted again.
			eventInfo.AddEventHandler(Application, _event_ChangeTaskEvent);
			}
		}

		/// <summary>
		/// Runs before Project adds the task, so the snapshot lists rows that already lack
		/// identifiers; this handler never sets Cancel.
		/// </summary>
		public void BeforeTaskNewEvent(Project pj, ref bool Cancel)
		{
			//Get List of Tasks that are missing MI or RID this is how we find the newly inserted rows
			_newRowIDs = CustomFieldHelper.GetMissingTaskRowIDs(_session);
		}


		/// <summary>
		/// Rebuilds the misc data as exactly eight pipe-separated slots with the user ID in slot 3;
		/// missing slots become empty and anything past slot 7 is dropped. For example "a|b" with
		/// ID 42 becomes "a|b||42||||", and the -1 from an empty owner is written as "-1".
		/// </summary>
		private void SetMiscDataUserID(int userID, Task task)
		{
			string miscStr = CustomFieldHelper.GetTaskMiscData(_session, task);

			// alter Misc String
			string[] miscArr = miscStr.Split("|".ToCharArray());

			StringBuilder newMisc = new StringBuilder();
			newMisc.Append(miscArr.Count() > 0 ? miscArr[0] : string.Empty).Append("|");
			newMisc.Append(miscArr.Count() > 1 ? miscArr[1] : string.Empty).Append("|");
			newMisc.Append(miscArr.Count() > 2 ? miscArr[2] : string.Empty).Append("|");
			newMisc.Append(userID.ToString()).Append("|");
			newMisc.Append(miscArr.Count() > 4 ? miscArr[4] : string.Empty).Append("|");
			newMisc.Append(miscArr.Count() > 5 ? miscArr[5] : string.Empty).Append("|");
			newMisc.Append(miscArr.Count() > 6 ? miscArr[6] : string.Empty).Append("|");
			newMisc.Append(miscArr.Count() > 7 ? miscArr[7] : string.Empty);

			CustomFieldHelper.SetTaskMiscData(_session, task, newMisc.ToString());
		}

		/// <summary>
		/// Writes the status code into slot 4 and joins the first eight slots again. The misc data
		/// must already have at least eight slots, since they are indexed directly and a shorter
		/// string throws IndexOutOfRangeException; any extra slots are dropped. For example
		/// "1|2|3|4|5|6|7|8" with code 9 gives "1|2|3|4|9|6|7|8".
		/// </summary>
		private void SetMiscDataStatusCode(int statusCode, Task task)
		{
			string miscStr = CustomFieldHelper.GetTaskMiscData(_session, task);

			// alter Misc String
			string[] miscArr = miscStr.Split("|".ToCharArray());
			miscArr[4] = statusCode.ToString();

			StringBuilder newMisc = new StringBuilder();
			newMisc.Append(miscArr[0]).Append("|");
			newMisc.Append(miscArr[1]).Append("|");
			newMisc.Append(miscArr[2]).Append("|");
			newMisc.Append(miscArr[3]).Append("|");
			newMisc.Append(miscArr[4]).Append("|");
			newMisc.Append(miscArr[5]).Append("|");
			newMisc.Append(miscArr[6]).Append("|");
			newMisc.Append(miscArr[7]);

			CustomFieldHelper.SetTaskMiscData(_session, task, newMisc.ToString());
		}

		/// <summary>
		/// Maps an owner display name to a server user ID by scanning the current project's
		/// resources. Every resource with exactly that name is checked, and the last one whose
		/// stored ID parses to a positive number wins; unparseable or non-positive IDs are skipped,
		/// so no usable match gives 0. For example two resources named "Analyst" with IDs "7" and
		/// "x" yield 7.
		/// </summary>
		private int GetWelvatorUserIDFromUserName(string userName)
		{
			Microsoft.Office.Interop.MSProject.Resources resources = _session.CurrentProject.Resources;
			int userID = 0;

			// If "[NONE]" is given as a user name return 0 for no authors.                       
			if (userName == "[NONE]")
			{
				return 0;
			}
			// If an empty string is given as a user name return -1 so that none author values
			// are not overridden.
			if (userName == string.Empty)
			{
				return -1;
			}

			foreach (Microsoft.Office.Interop.MSProject.Resource res in resources)
			{
				if (res != null && res.Name == userName)
				{
					int welvatorID;
					int.TryParse(
						CustomFieldHelper.GetResourceUserID(_session, res),
						out welvatorID);
					if (welvatorID > 0)
					{
						userID = welvatorID;
					}
				}
			}

			return userID;
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Sets all six ribbon buttons to one state; used when no project is open or the last one
		/// closes.
		/// </summary>
		private void SetRibbonControlsEnabledState(bool enabledState)
		{
			SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = enabledState;
			SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = enabledState;
			SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = enabledState;
			SscButtonContainer.GetButton("InsertWelvatorModel").Enabled = enabledState;
			SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Enabled = enabledState;
			SscButtonContainer.GetButton("AboutWelvatorForMSProject").Enabled = enabledState;
		}

		/// <summary>
		/// Called only while _session is null, so one session serves every project, and only its
		/// CurrentProject is switched on each activation.
		/// </summary>
		private void InitializeSession()
		{
			_session = new MSProjectSession();
		}

		/// <summary>
		/// Ribbon version of the menu setup. With no window it disables everything and leaves the
		/// session alone. A linked plan (positive ProjectID and a server name) enables all six
		/// buttons; an unlinked plan keeps only Insert Model, Help and About. Refresh and Insert
		/// Team Member also need a positive deliverable or activity ID: for example project 7 with
		/// a server but both other IDs 0 leaves Save As on and those two off.
		/// </summary>
		private void InitializeRibbon()
		{
			if (Globals.Application.Windows2.Count == 0)
			{
				SetRibbonControlsEnabledState(false);
				return;
			}

			if (Equals(_session, null))
			{
				InitializeSession();
			}

			// We need to add the event handler here, because it is possible that we already
			// have a project open, and this won't get fired from the Application event.
			ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectDoc_Event), "BeforeClose");
			eventInfo.AddEventHandler(Application.ActiveProject, _event_CloseProjectEvent);

			// Rebinds the session to the active project before its custom properties are read
			// below, so the values belong to that project.
			_session.CurrentProject = Globals.Application.ActiveProject;
			int projectId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
			int deliverableId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
			int activityId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
			string serverName = _session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_Server");

			// An empty server name counts as unlinked even when the ProjectID is positive.
			if (projectId > 0 && serverName.Length > 0)
			{
				SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = true;
				SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = true;
				SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = true;
				SscButtonContainer.GetButton("InsertWelvatorModel").Enabled = true;
				SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Enabled = true;
				SscButtonContainer.GetButton("AboutWelvatorForMSProject").Enabled = true;
			}
			else
			{
				SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = false;
				SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = false;
				SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = false;
				SscButtonContainer.GetButton("InsertWelvatorModel").Enabled = true;
				SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Enabled = true;
				SscButtonContainer.GetButton("AboutWelvatorForMSProject").Enabled = true;
			}

			if (projectId <= 0 || (deliverableId <= 0 && activityId <= 0))
			{
				SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = false;
				SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = false;
			}
		}

		/// <summary>
		/// Command-bar version of InitializeRibbon with the same enable rules. Each control is
		/// found by tag and used without a null check, so every tagged control must exist. With no
		/// window it also disables the Save To popup and returns before touching the session.
		/// </summary>
		private void InitializeMenuItems()
		{
			CommandBarControl control;

			if (Globals.Application.Windows2.Count == 0)
			{
				// There is no project open.  Simply disable
				// the menu items.
				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlPopup, Type.Missing, "SaveToWelvator", false);
				if (control.Enabled)
					control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "SaveAsProjectPlan", false);
				if (control.Enabled)
					control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorModel", false);
				if (control.Enabled)
					control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
				if (control.Enabled)
					control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "ToolsRefreshDataFromServer", false);
				if (control.Enabled)
					control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "WelvatorForMSProjectHelp", false);
				if (control.Enabled)
					control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "AboutWelvatorForMSProject", false);
				if (control.Enabled)
					control.Enabled = false;

				return;
			}

			if (Equals(_session, null))
			{
				InitializeSession();
			}

			// We need to add the event handler here, because it is possible that we already
			// have a project open, and this won't get fired from the Application event.
			ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectDoc_Event), "BeforeClose");
			eventInfo.AddEventHandler(Application.ActiveProject, _event_CloseProjectEvent);

			_session.CurrentProject = Globals.Application.ActiveProject;
			int projectId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
			int deliverableId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
			int activityId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
			string serverName = _session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_Server");

			// Activate the help menu items
			control =
				Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "WelvatorForMSProjectHelp", false);
			// Help and About are enabled for any open project, linked or not.
			control.Enabled = true;
			control =
				Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "AboutWelvatorForMSProject", false);
			control.Enabled = true;

			if (projectId <= 0 || serverName.Length <= 0)
			{
				// There is a project open, but it is not linked with Welvator.  Deactivate
				// the refresh menu option, but activate the load menu option.  This code 
				// already assumes that this function is called on ActivateProjectEvent.

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "SaveAsProjectPlan", false);
				control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "ToolsRefreshDataFromServer", false);
				control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
				control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorModel", false);
				control.Enabled = true;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "WelvatorForMSProjectHelp", false);
				control.Enabled = true;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "AboutWelvatorForMSProject", false);
				control.Enabled = true;
			}
			else
			{
				// The project is linked with Welvator.  Activate all menu items.

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "SaveAsProjectPlan", false);
				control.Enabled = true;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "ToolsRefreshDataFromServer", false);
				control.Enabled = true;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
				control.Enabled = true;
			}

			// If the project is not a deliverable-level or action-level project, disable
			// the refresh menu item.  This is done separately from the other options, because
			// we need to know if the project is linked with Welvator.
			//
			if (projectId <= 0 || (deliverableId <= 0 && activityId <= 0))
			{
				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "ToolsRefreshDataFromServer", false);
				control.Enabled = false;

				control =
					Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
				control.Enabled = false;
			}
		}

		/// <summary>
		/// Applies the plan's refresh-on-open setting after activation. A plan without a positive
		/// ProjectID, or with neither a positive deliverable nor activity ID, is forced to NEVER
		/// first. INITIALDOWNLOAD refreshes without asking and then becomes NEVER; ASK becomes
		/// NEVER before an OK/Cancel prompt and refreshes only on OK; any other non-empty value
		/// does nothing.
		/// </summary>
		private void CheckStartupOptions()
		{
			try
			{
				int projectId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
				int deliverableId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
				int activityId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");


				// If any level not met, turn off automatic refresh on project open.
				if (projectId <= 0 || (deliverableId <= 0 && activityId <= 0))
				{
					CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen", "NEVER");
				}

				// Checks through the session accessor that a setting exists; an empty setting
				// skips the refresh logic entirely.
				if (!string.IsNullOrEmpty(_session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen")))
				{
					TaskData taskData;
					if (CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen") == "INITIALDOWNLOAD")
					{
						taskData = new TaskData(_session);
						ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
						eventInfo.RemoveEventHandler(Application, _event_ChangeTaskEvent);
						// If this refresh throws, the reset below is skipped, so the setting stays
						// INITIALDOWNLOAD and the next activation tries again; the catch block
						// restores the handler.
						taskData.Refresh();
						eventInfo.AddEventHandler(Application, _event_ChangeTaskEvent);
						//Reset Property to never, because we only want to do this for the initial download.
						_session.CustomProperties.SetCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen", "NEVER");
					}
					else if (CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen") == "ASK")
					{
						//Reset Property to never before moving on in the code.
						CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen", "NEVER");

						// Ask before refreshing
						string text = string.Format(Resources.RefreshMessage,
							_session.EntityNames.Values["Welvator"]);
						string caption = string.Format(Resources.RefreshCaption,
							_session.EntityNames.Values["Welvator"]);
						MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
						// The setting is already NEVER at this point, so cancelling or a failed
						// refresh still stops later prompts.
						DialogResult result = MessageBox.Show(text, caption, buttons);
						if (result == DialogResult.OK)
						{
							ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
							eventInfo.RemoveEventHandler(Application, _event_ChangeTaskEvent);
							taskData = new TaskData(_session);
							taskData.Refresh();
							eventInfo.AddEventHandler(Application, _event_ChangeTaskEvent);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Keep exactly one cell-change handler attached after a failed refresh
				ComAwareEventInfo eventInfo = new ComAwareEventInfo(typeof(_EProjectApp2_Event), "ProjectBeforeTaskChange");
				eventInfo.RemoveEventHandler(Application, _event_ChangeTaskEvent);
				eventInfo.AddEventHandler(Application, _event_ChangeTaskEvent);

				// Reports the failure, then the refresh-incomplete notice, formatted with a line
				// break and the display name.
				string caption = Resources.ErrorCaption;
				caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
				DialogResult diagResult = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (diagResult == DialogResult.OK)
				{
					string error = Resources.RefreshIncompleteMessage;
					error = string.Format(error, Environment.NewLine, _session.EntityNames.Values["Welvator"]);
					MessageBox.Show(error, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
	}
}
