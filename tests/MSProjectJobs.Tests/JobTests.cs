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
				Assert.Equal("Standard Model", ((dynamic)Step.Control<ListBox>(f, "SelectModelListBox").SelectedItem).Name);
				Step.Click(f, "OKButton");
			});
		}

		[Fact]
		public void P4_InsertProcessModel()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("InsertWelvatorModel");
					System.Console.WriteLine(string.Join("\n", d.Plan.TaskList.Select(t => t.OutlineLevel + " " + t.Name + " " + t.GetField(PjField.pjTaskText30))));
					Assert.Equal(new[] { "Concept", "Project Plan Tasks", "Project Plan", "Draft Schedule", "Concept Gate" }, d.Plan.TaskList.Select(t => t.Name));
				}, ChooseModel(desk));
			}
		}
	}
}
