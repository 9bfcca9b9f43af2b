/*
 * Drives a Project desk through plan edits and ribbon clicks to check the status guard on task
 * rows, the refresh from the portfolio server, sign-in and the add-in's error messages. Each test
 * builds a Desk and may first change its service data or the plan file. It then calls Run with a
 * body that acts on the open plan, plus Steps for the messages, dialogs and sign-in prompts that
 * body is expected to raise. SetMiscData rewrites a row's pipe-separated misc data straight in the
 * plan's XML before the plan is opened.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Microsoft.Office.Interop.MSProject;
using StandIn.MSProject;
using StandIn.PortfolioServer;
using Xunit;

namespace MSProjectJobs.Tests
{
	/// <summary>The rules the jobs rest on: the task-change guard, the refresh, sign-in and the error messages.</summary>
	public class RuleTests
	{
		/// <summary>Sets a row's misc data (routing|en route|not required|user|status|type|workflow|workflow active|all activities) in a plan file.</summary>
		private static void SetMiscData(string planFile, string usi, string miscData)
		{
			XElement plan = XElement.Load(planFile);
			// Single finds the task whose pjTaskText30 equals usi and throws if no row or more
			// than one row matches, so a wrong usi fails here instead of editing another row.
			XElement task = plan.Elements("task").Single(t => t.Elements("field").Any(f => (string)f.Attribute("name") == "pjTaskText30" && f.Value == usi));
			// The whole pjTaskText26 string is replaced, so all nine fields must be given.
			task.Elements("field").Single(f => (string)f.Attribute("name") == "pjTaskText26").Value = miscData;
			// The change reaches the desk only through the file, so it must be saved before Run
			// opens planFile.
			plan.Save(planFile);
		}

		/// <summary>
		/// Each row gives usi, the misc data to write (null keeps the plan's own), the status typed
		/// into pjTaskText28, whether the edit is expected to stick, and the text that prefixes the
		/// invalid-status message (null when no message is expected). Only the fifth row keeps its
		/// edit: there the not required field is 1, while the row above has it 0 and is refused.
		/// </summary>
		[Theory]
		// Deliverable en route, or its workflow active: no status change.
		[InlineData("PMDeliverable12", "0|1|1|1|2|2|0|0|0", "Not Started", false, "Not Started")]
		[InlineData("PMDeliverable12", "0|0|1|1|2|2|0|1|0", "Not Started", false, "Not Started")]
		// Completed is refused while the deliverable has a workflow.
		[InlineData("PMDeliverable12", "0|0|1|1|2|2|1|0|0", "Completed", false, "Completed")]
		// Not Required only where the server enables it.
		[InlineData("PMDeliverable12", "0|0|0|1|2|2|0|0|0", "Not Required", false, "Not Required")]
		[InlineData("PMDeliverable12", "0|0|1|1|2|2|0|0|0", "Not Required", true, null)]
		// An activity whose deliverable's active workflow needs all activities complete.
		[InlineData("PMActivity13", null, "In Progress", false, "In Progress")]
		// Gate and summary rows take no status, silently.
		[InlineData("PMGate11", null, "Completed", false, null)]
		[InlineData("SummaryPMDeliverable12", null, "Completed", false, null)]
		public void StatusGuard(string usi, string miscData, string status, bool kept, string message)
		{
			using (Desk desk = new Desk())
			{
				string planFile = desk.LinkedPlan(200, 0);
				if (miscData != null)
				{
					SetMiscData(planFile, usi, miscData);
				}
				else if (usi == "PMActivity13")
				{
					// For the activity row its deliverable is rewritten instead, with workflow,
					// workflow active and all activities set to 1, so the refusal must come from
					// the parent's state.
					SetMiscData(planFile, "PMDeliverable12", "0|0|1|1|2|2|1|1|1");
				}

				desk.Run(planFile, d =>
				{
					PlanTask task = JobTests.Task(d, usi);
					string before = task.GetField(PjField.pjTaskText28);
					// The edit goes through the form as a user's cell edit, so the guard sees it
					// as one.
					d.Form.EditCell(d.Form.RowOf(task), PjField.pjTaskText28, status);
					// A refused edit must leave the value read before it, and a kept one must hold
					// the typed status.
					Assert.Equal(kept ? status : before, task.GetField(PjField.pjTaskText28));
					if (kept)
					{
						// After the kept Not Required edit, the status field (index 4 of the misc
						// data) reads 5 and percent complete is 100%.
						Assert.Equal("5", task.GetField(PjField.pjTaskText26).Split('|')[4]);
						Assert.Equal("100%", task.GetField(PjField.pjTaskPercentComplete));
					}
				},
				message == null ? new Step[0] : new[] { Step.Message(message + Desk.Text("InvalidTaskStatusMessage")) });
			}
		}

		[Fact]
		public void StatusGuard_RoutedStatusesAndTasksOfThePlansOwn()
		{
			using (Desk desk = new Desk())
			{
				// Code 6 is added to the server's status list, and the refresh at the start of the
				// body brings it into the plan. Choosing it on the deliverable is then expected to
				// be refused with its message.
				desk.Service.Data.StatusCodes.Add(new AssignmentStatus { statusCode = 6, systemName = "Routed For Approval", appName = "Routed For Approval", rank = 6 });
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("ToolsRefreshDataFromServer");
					PlanTask deliverable = JobTests.Task(d, "PMDeliverable12");
					d.Form.EditCell(d.Form.RowOf(deliverable), PjField.pjTaskText28, "Routed For Approval");
					Assert.Equal("In Progress", deliverable.GetField(PjField.pjTaskText28));

					// A task of the plan's own: not Not Required, but an owner who becomes its resource.
					d.Form.EditCell(d.Plan.TaskList.Count, PjField.pjTaskName, "Own task");
					PlanTask own = d.Plan.TaskList.Last();
					d.Form.EditCell(d.Form.RowOf(own), PjField.pjTaskText28, "Not Required");
					// Not Required is refused on this row and leaves its status empty. The second
					// message step answers that refusal.
					Assert.Equal(string.Empty, own.GetField(PjField.pjTaskText28));
					d.Form.EditCell(d.Form.RowOf(own), PjField.pjTaskText29, "Ben Member");
					// Entering an owner name stores 2 as the user field (index 3) and makes the
					// same name the task's resource. Owner ID 2 also shows as Ben Member in the
					// refresh test.
					Assert.Equal("2", own.GetField(PjField.pjTaskText26).Split('|')[3]);
					Assert.Equal("Ben Member", own.ResourceNames);
				},
				Step.Message("Routed For Approval" + Desk.Text("InvalidTaskStatusMessage")),
				Step.Message("Not Required" + Desk.Text("InvalidTaskStatusMessage")));
			}
		}

		[Fact]
		public void Refresh_InsertsNewServerItemsUnderTheirParent()
		{
			using (Desk desk = new Desk())
			{
				DataItem deliverable = desk.Service.Data.FindProject(100).Phases[0].Deliverables[0];
				// The new activity exists only on the server, under the first deliverable of the
				// first phase of project 100, so the refresh has to insert it.
				deliverable.Activities.Add(new DataItem { ID = 302, SystemName = "PMActivity15", Name = "Sign Off", TemplateType = 6, OwnerID = 2, StatusCode = 3, StatusNotes = "", StartDate = "2026-02-16", FinishDate = "2026-02-20" });
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("ToolsRefreshDataFromServer");
					PlanTask added = JobTests.Task(d, "PMActivity15");
					// Expected values are the name as sent, outline level 3, owner ID 2 shown as
					// Ben Member, and status code 3 shown as Not Started.
					Assert.Equal(new object[] { "Sign Off", (short)3, "Ben Member", "Not Started" }, new object[] { added.Name, added.OutlineLevel, added.GetField(PjField.pjTaskText29), added.GetField(PjField.pjTaskText28) });
					// Right below its deliverable.
					Assert.Equal(JobTests.Task(d, "PMDeliverable12").ID + 1, added.ID);
					// The gate stays last, so the new row was not appended at the end of the plan.
					Assert.Equal("Concept Gate", d.Plan.TaskList.Last().Name);
				});
			}
		}

		[Fact]
		public void StatusGuard_StaysOnAfterAFailedRefreshOnOpen()
		{
			using (Desk desk = new Desk())
			{
				// INITIALDOWNLOAD asks for a refresh on open, and the URL points at a free port
				// nothing listens on. That refresh fails with Connection refused and then the
				// incomplete-refresh message.
				desk.Run(desk.LinkedPlan(200, 0, "INITIALDOWNLOAD", server: "http://127.0.0.1:" + Server.FreePort() + "/"), d =>
				{
					PlanTask gate = JobTests.Task(d, "PMGate11");
					string before = gate.GetField(PjField.pjTaskText28);
					d.Form.EditCell(d.Form.RowOf(gate), PjField.pjTaskText28, "Completed");
					// The gate edit must still be refused even though the refresh on open failed.
					Assert.Equal(before, gate.GetField(PjField.pjTaskText28));
				},
				Step.Message("Connection refused"),
				Step.Message("Not all of the"));
			}
		}

		[Fact]
		public void Refresh_KeepsTheFixedStatusesTheServerLeavesOut()
		{
			using (Desk desk = new Desk())
			{
				// Code 4 is dropped from the server's list, yet after the refresh In Trouble must
				// still be among the plan's allowed values for pjTaskText28.
				desk.Service.Data.StatusCodes.RemoveAll(s => s.statusCode == 4);
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("ToolsRefreshDataFromServer");
					Assert.Contains("In Trouble", d.Plan.ValueLists[PjCustomField.pjCustomTaskText28]);
				});
			}
		}

		[Fact]
		public void InsertModel_SearchesTheWholeTextAndNeedsAChosenModel()
		{
			using (Desk desk = new Desk())
			{
				// The search text R&D, ampersand included, must find exactly this model.
				desk.Service.Data.ProcessModels.Add(new Brametix.Elvabex.Contracts.ProcessModelData { ID = 20, IsActive = true, Name = "R&D Model", SystemName = "PMModel20" });
				desk.Run(desk.LinkedPlan(200, 0), d => d.Click("InsertWelvatorModel"),
				Step.Dialog("SelectModelForm", f =>
				{
					Step.Control<ComboBox>(f, "ServerUrlComboBox").Text = desk.Server.Url;
					Step.Control<TextBox>(f, "SearchTextBox").Text = "R&D";
					Step.Click(f, "GoButton");
					ListBox models = Step.Control<ListBox>(f, "SelectModelListBox");
					Assert.Equal(new[] { "R&D Model" }, models.Items.Cast<dynamic>().Select(m => (string)m.Name));
					// Mono selects no item when the list is first bound: OK is on only with a model chosen.
					Assert.Equal(models.SelectedItem != null, Step.Control<Button>(f, "OKButton").Enabled);
					Step.Click(f, "CancelXButton");
				}));
			}
		}

		[Fact]
		public void SignIn_CancelledPromptAndServerDown()
		{
			using (Desk desk = new Desk(basicAuth: true))
			{
				// A second plan, linked to a free port where no server listens, is opened later in
				// the same run.
				string down = desk.LinkedPlan(200, 0, server: "http://127.0.0.1:" + Server.FreePort() + "/");
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("ToolsRefreshDataFromServer");
					Assert.Empty(d.App.Macros.Skip(1));
					d.Form.Open(down);
					// This refresh fails to connect, which gives the last two expected messages.
					d.Click("ToolsRefreshDataFromServer");
				},
				// After the cancelled prompt an error is shown and the refresh reported incomplete.
				Step.SignIn(null, null),
				Step.Message(string.Empty),
				Step.Message("Not all of the"),
				Step.Message("Connection refused"),
				Step.Message("Not all of the"));
			}
		}

		[Fact]
		public void Messages_SaveWithoutTargetAndModelSearchWithoutServer()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(0, 0), d =>
				{
					d.Click("SaveAsProjectPlan");
					d.Click("InsertWelvatorModel");
				},
				Step.Dialog("SaveToProjectPlanForm", f =>
				{
					Step.Click(f, "GoButton");
					TreeView tree = Step.Control<TreeView>(f, "ProjectPlansTreeView");
					// Choosing the first child of the first root node is refused with
					// InvalidSaveToSelection. The dialog then comes back and is cancelled.
					tree.SelectedNode = tree.Nodes[0].Nodes[0];
					Step.Click(f, "OKButton");
				}),
				Step.Message(Desk.Text("InvalidSaveToSelection")),
				Step.DialogAgain("SaveToProjectPlanForm", f => Step.Click(f, "CancelXButton")),
				Step.Dialog("SelectModelForm", f =>
				{
					// An empty server URL makes Go show InvalidURL, after which the dialog returns
					// and is cancelled.
					Step.Control<ComboBox>(f, "ServerUrlComboBox").Text = string.Empty;
					Step.Click(f, "GoButton");
				}),
				Step.Message(Desk.Text("InvalidURL")),
				Step.DialogAgain("SelectModelForm", f => Step.Click(f, "CancelXButton")));
			}
		}
	}
}
