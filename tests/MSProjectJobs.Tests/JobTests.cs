using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;
using StandIn.MSProject;
using StandIn.PortfolioServer;
using Xunit;

namespace MSProjectJobs.Tests
{
	/// <summary>The jobs, each as a user does it in MS Project with the add-in, against the server.</summary>
	public class JobTests
	{
		/// <summary>Chooses the process model in the model dialog, as a user who types the server's address.</summary>
		internal static Step ChooseModel(Desk desk)
		{
			return Step.Dialog("SelectModelForm", f =>
			{
				Step.Control<ComboBox>(f, "ServerUrlComboBox").Text = desk.Server.Url;
				Step.Click(f, "GoButton");
				// Mono selects no item when the list is bound, and the OK button stays off: the user double-clicks the model.
				ListBox models = Step.Control<ListBox>(f, "SelectModelListBox");
				models.SelectedIndex = 0;
				Assert.Equal("Standard Model", ((dynamic)models.SelectedItem).Name);
				Step.DoubleClick(models);
			});
		}

		internal static PlanTask Task(Desk desk, string usi)
		{
			return desk.Plan.TaskList.Single(t => t.GetField(PjField.pjTaskText30) == usi);
		}

		internal static object Property(Desk desk, string name)
		{
			return ((DocumentProperties)desk.Plan.CustomDocumentProperties)[name].Value;
		}

		[Fact]
		public void SaveAsActivityVersion()
		{
			using (Desk desk = new Desk())
			{
				string plan = desk.LinkedPlan(200, 301);
				desk.Run(plan, d =>
				{
					d.Click("SaveAsProjectPlan");
					DocumentVersion version = d.Service.Versions.Single();
					Assert.Equal(new object[] { 301, false, "Checked", "Plan.mpp" }, new object[] { version.DocumentID, version.IsDeliverable, version.Comments, version.FileName });
					// The plan file that was opened holds the saved plan, and stays the open plan.
					Assert.Equal(version.Content, System.IO.File.ReadAllBytes(plan));
					Assert.Equal(plan, d.Plan.FullName);
					Assert.Contains("Review Schedule", System.Text.Encoding.UTF8.GetString(version.Content));
					Assert.Contains("PMActivity13", version.Tasks.Activities.Keys);
					Assert.Equal(new[] { "ELVABEXBeforeSave", "ELVABEXAfterSave" }, d.App.Macros);
				},
				Step.Dialog("SaveAsActivityForm", f =>
				{
					// No Outlook here, so the code offers no Save & Send.
					Assert.False(Step.Control<Button>(f, "SaveAndSendButton").Visible);
					Step.Control<TextBox>(f, "CommentsTextBox").Text = "Checked";
					Step.Control<CheckBox>(f, "PublishCheckBox").Checked = true;
					Step.Click(f, "SaveButton");
				}),
				Step.Message("Do you want to upload a new version?"));
			}
		}

		[Fact]
		public void SaveAsDeliverableVersion()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("SaveAsProjectPlan");
					DocumentVersion version = d.Service.Versions.Single();
					Assert.Equal(new object[] { 200, true, "v2" }, new object[] { version.DocumentID, version.IsDeliverable, version.Comments });
					Assert.Contains("PMDeliverable12", version.Tasks.Deliverables.Keys);
				},
				Step.Dialog("SaveAsDeliverableForm", f =>
				{
					Step.Control<TextBox>(f, "CommentsTextBox").Text = "v2";
					Step.Control<CheckBox>(f, "PublishCheckBox").Checked = true;
					Step.Click(f, "SaveButton");
				}));
			}
		}

		[Fact]
		public void ChooseTheSaveTarget()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(0, 0), d =>
				{
					d.Click("SaveAsProjectPlan");
					Assert.Equal(new object[] { 200, 301 }, new[] { Property(d, "ELVABEX_SYS_DeliverableID"), Property(d, "ELVABEX_SYS_ActivityID") });
					Assert.Equal(301, d.Service.Versions.Single().DocumentID);
				},
				Step.Dialog("SaveToProjectPlanForm", f =>
				{
					Step.Click(f, "GoButton");
					TreeView tree = Step.Control<TreeView>(f, "ProjectPlansTreeView");
					TreeNode project = tree.Nodes.Cast<TreeNode>().Single();
					TreeNode deliverable = project.Nodes[0].Nodes[0];
					Assert.Equal(new[] { "Sample Project", "Concept", "Project Plan", "Review Schedule" }, new[] { project.Text, project.Nodes[0].Text, deliverable.Text, deliverable.Nodes[1].Text });
					tree.SelectedNode = deliverable.Nodes[1];
					Step.Click(f, "OKButton");
				}),
				Step.Dialog("SaveAsActivityForm", f => Step.Click(f, "SaveButton")),
				Step.Message("Do you want to upload a new version?"));
			}
		}

		[Fact]
		public void InsertProcessModel()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0, rows: false), d =>
				{
					d.Click("InsertWelvatorModel");
					Assert.Equal(new[] { "Concept", "Project Plan Tasks", "Project Plan", "Draft Schedule", "Review Schedule", "Concept Gate" }, d.Plan.TaskList.Select(t => t.Name));
					Assert.Equal(new[] { "PMStage11", "SummaryPMDeliverable12", "PMDeliverable12", "PMActivity13", "PMActivity14", "PMGate11" }, d.Plan.TaskList.Select(t => t.GetField(PjField.pjTaskText30)));
					Assert.Equal(new short[] { 1, 2, 3, 3, 3, 1 }, d.Plan.TaskList.Select(t => t.OutlineLevel));
					Assert.Equal("PMModel10", Property(d, "ELVABEX_SYS_PMSystemName"));
					int columns = d.Plan.TaskTable.Columns.Count;
					Assert.Equal(columns, d.Form.Grid.Columns.Count);
					Assert.Contains(d.Plan.TaskTable.Columns, c => c.Field == PjField.pjTaskText28 && c.Title == "WelvatorStatus");

					// Inserting again empties the plan first; the columns stay as they were built.
					d.Click("InsertWelvatorModel");
					Assert.Equal(6, d.Plan.TaskList.Count);
					Assert.Equal(columns, d.Plan.TaskTable.Columns.Count);
				},
				ChooseModel(desk),
				ChooseModel(desk),
				Step.Message("one or more tasks have already been saved", "OK"));
			}
		}

		[Fact]
		public void InsertTeamMembers()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("InsertWelvatorTeamMember");
					Assert.Equal(new[] { 2, 3 }, d.Service.Data.FindProject(100).TeamIDs.OrderBy(i => i));

					// The next refresh brings the new member in as a resource.
					d.Click("ToolsRefreshDataFromServer");
					Assert.Contains("Cara Guest", d.Plan.ResourceList.Select(r => r.Name));
				},
				Step.Dialog("SelectUsersForm", f =>
				{
					ListBox available = Step.Control<ListBox>(f, "AvailableUsersListBox");
					available.SelectedIndex = available.Items.Cast<dynamic>().ToList().FindIndex(u => u.Name == "Cara Guest");
					Step.Click(f, "AddButton");
					Assert.Contains(Step.Control<ListBox>(f, "TeamMembersListBox").Items.Cast<dynamic>(), u => u.Name == "Cara Guest");
					Step.Click(f, "OKButton");
				}));
			}
		}

		[Fact]
		public void RefreshFromServer()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					var deliverable = d.Service.Data.FindProject(100).Phases[0].Deliverables[0];
					deliverable.Activities[0].Name = "Draft Schedule v2";
					deliverable.Activities[0].StatusCode = 2;
					deliverable.Activities.RemoveAt(1);
					d.Click("ToolsRefreshDataFromServer");
					Assert.Equal("Draft Schedule v2", Task(d, "PMActivity13").Name);
					Assert.Equal("In Progress", Task(d, "PMActivity13").GetField(PjField.pjTaskText28));
					Assert.DoesNotContain(d.Plan.TaskList, t => t.GetField(PjField.pjTaskText30) == "PMActivity14");
					Assert.Equal(new[] { "ELVABEXBeforeDataRefresh", "ELVABEXAfterDataRefresh" }, d.App.Macros);
				});
			}
		}

		[Fact]
		public void AboutAndHelp()
		{
			// On a Project 2007 host, through the add-in's menus.
			using (Desk desk = new Desk(version: "12.0"))
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					Assert.Null(d.Form.Ribbon);
					d.Click("AboutWelvatorForMSProject");
					d.Click("WelvatorForMSProjectHelp");
				},
				Step.Dialog("AboutForm", f => f.Close()),
				// Mono has no viewer for the add-in's .chm help and says so.
				Step.Message("The help viewer could not load"));
			}
		}

		[Fact]
		public void TaskChangeGuard()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					// Routing is enabled for the deliverable: Completed is refused and the edit undone.
					PlanTask deliverable = Task(d, "PMDeliverable12");
					d.Form.EditCell(d.Form.RowOf(deliverable), PjField.pjTaskText28, "Completed");
					Assert.Equal("In Progress", deliverable.GetField(PjField.pjTaskText28));

					// An allowed status is kept, with its code in the misc data and its percent complete.
					PlanTask activity = Task(d, "PMActivity13");
					d.Form.EditCell(d.Form.RowOf(activity), PjField.pjTaskText28, "Completed");
					Assert.Equal("Completed", activity.GetField(PjField.pjTaskText28));
					Assert.Equal("1", activity.GetField(PjField.pjTaskText26).Split('|')[4]);
					Assert.Equal("100%", activity.GetField(PjField.pjTaskPercentComplete));

					// A new row is tagged as a task of the plan's own.
					d.Form.EditCell(d.Plan.TaskList.Count, PjField.pjTaskName, "Extra work");
					System.Guid usi;
					Assert.True(System.Guid.TryParse(d.Plan.TaskList.Last().GetField(PjField.pjTaskText30), out usi));
				},
				Step.Message("Completed" + Desk.Text("InvalidTaskStatusMessage")));
			}
		}

		[Fact]
		public void WindowActivateAndClose()
		{
			using (Desk desk = new Desk())
			{
				string unlinked = desk.LinkedPlan(0, 0);
				desk.Run(desk.LinkedPlan(200, 0, "INITIALDOWNLOAD"), d =>
				{
					// Opened set to refresh: it refreshed once, silently.
					Assert.Equal(new[] { "ELVABEXBeforeDataRefresh", "ELVABEXAfterDataRefresh" }, d.App.Macros);
					Assert.Equal("NEVER", Property(d, "ELVABEX_SYS_RefreshPlanOnOpen"));
					Assert.True(d.Form.Ribbon.IsEnabled("ToolsRefreshDataFromServer"));

					// A plan linked to no deliverable: no refresh, no team.
					d.Form.Open(unlinked);
					Assert.Equal(new[] { false, false, true }, new[] { "ToolsRefreshDataFromServer", "InsertWelvatorTeamMember", "InsertWelvatorModel" }.Select(d.Form.Ribbon.IsEnabled));

					// Back in the first window, then every window closed: all commands off.
					d.App.Activate(d.App.Plans[0]);
					Assert.True(d.Form.Ribbon.IsEnabled("ToolsRefreshDataFromServer"));
					d.App.Close(d.App.Plans[1]);
					d.App.Close(d.App.Plans[0]);
					Assert.DoesNotContain(true, d.Form.Ribbon.ButtonIds.Select(d.Form.Ribbon.IsEnabled));

					// A plan set to ask: the prompt names the server; Cancel refreshes nothing.
					d.Form.Open(desk.LinkedPlan(200, 0, "ASK"));
					Assert.Equal(2, d.App.Macros.Count);
					Assert.Equal("NEVER", Property(d, "ELVABEX_SYS_RefreshPlanOnOpen"));
				},
				Step.Message("This will refresh all information from", "Cancel", text => Assert.DoesNotContain("{0}", text)));
			}
		}

		[Fact]
		public void ServerLogin()
		{
			using (Desk desk = new Desk(basicAuth: true))
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("ToolsRefreshDataFromServer");
					Assert.Equal(new[] { "ELVABEXBeforeDataRefresh", "ELVABEXAfterDataRefresh" }, d.App.Macros);
				},
				Step.SignIn("anna", "wrong"),
				Step.SignIn("anna", "anna-pw"));
			}
		}
	}
}
