using Xunit;
namespace MSProjectJobs.Tests
{
	public class Gen
	{
		[Fact]
		public void MakeSample()
		{
			using (Desk desk = new Desk())
			{
				desk.Run(desk.LinkedPlan(200, 0), d =>
				{
					d.Click("InsertWelvatorModel");
					d.Click("ToolsRefreshDataFromServer");
					d.App.FileSave();
					System.IO.File.Copy(d.Plan.FullName, "/tmp/sample-gen.mpp", true);
				}, JobTests.ChooseModel(desk));
			}
		}
	}
}
