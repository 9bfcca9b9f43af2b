using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using StandIn.MSProject;
using Xunit;

namespace MSProjectJobs.Tests
{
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

		[Fact]
		public void P4_InsertProcessModel()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					foreach (ToolStripItem i in d.Form.RibbonBar.Items) System.Console.WriteLine(i.Name + " " + i.Text + " " + i.Enabled + " " + d.Form.Ribbon.IsEnabled(i.Name));
					d.Form.RibbonBar.Items["InsertWelvatorModel"].Click += (s1, e1) => System.Console.WriteLine("clicked");
					System.Console.WriteLine("avail " + d.Form.RibbonBar.Items["InsertWelvatorModel"].Available + " " + d.Form.RibbonBar.Visible+ " " + d.Form.Visible);
					var b = Brametix.Shared.AddIns.SscButtonContainer.GetButton("InsertWelvatorModel");
					var fld = b.GetType().GetField("Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
					System.Console.WriteLine("handlers " + (fld.GetValue(b) as System.Delegate)?.GetInvocationList().Length + " addin " + Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Globals._addin);
					try { d.Form.Ribbon.Click("InsertWelvatorModel"); } catch (System.Exception ex) { System.Console.WriteLine("EX " + ex); }
					System.Console.WriteLine(string.Join("\n", d.Plan.TaskList.Select(t => t.OutlineLevel + " " + t.Name + " " + t.GetField(PjField.pjTaskText30))));
					Assert.Equal(new[] { "Concept", "Project Plan Tasks", "Project Plan", "Draft Schedule", "Concept Gate" }, d.Plan.TaskList.Select(t => t.Name));
				}, ChooseModel(desk));
			}
		}
	}
}
