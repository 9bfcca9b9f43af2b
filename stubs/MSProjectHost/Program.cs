// Stand-in for the Microsoft Project program (WINPROJ.EXE): starts with the version given on its command line and a
// new blank plan, loads the MS Project add-in through its connect class (IDTExtensibility2, as Project loads a COM
// add-in), shows the add-in's ribbon (version 14 and later) or menus, then opens the plan named on the command line
// in place of the untouched blank one.
// Usage: MSProjectHost.exe [--version 14.0|12.0] [plan.mpp]
using System;
using System.Linq;
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore;
using Extensibility;

namespace StandIn.MSProject
{
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			string version = "14.0";
			string plan = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--version" && i + 1 < args.Length)
				{
					version = args[++i];
				}
				else
				{
					plan = args[i];
				}
			}

			Application.EnableVisualStyles();
			ProjectApplication application = new ProjectApplication(version);
			MainForm form = new MainForm(application);
			Connect connect = Start(application, form);
			form.Shown += (s, e) =>
			{
				if (plan != null)
				{
					OpenInPlaceOfBlank(application, form, plan);
				}
			};
			form.FormClosed += (s, e) => Stop(connect);
			Application.Run(form);
		}

		/// <summary>Opens a blank plan, loads the add-in as Project does at start-up, then shows its ribbon or menus.</summary>
		public static Connect Start(ProjectApplication application, MainForm form)
		{
			application.New();
			Connect connect = new Connect();
			Array custom = new object[0];
			connect.OnConnection(application, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			connect.OnStartupComplete(ref custom);
			if (connect.Ribbon != null)
			{
				form.LoadRibbon(connect.Ribbon);
			}
			else
			{
				form.LoadMenus();
			}

			form.RefreshView();
			return connect;
		}

		/// <summary>Opens a plan file; the blank plan of the start, if still untouched, is closed.</summary>
		public static void OpenInPlaceOfBlank(ProjectApplication application, MainForm form, string fileName)
		{
			Plan blank = application.Plans.FirstOrDefault(p => p.FullName == null && p.Saved && p.TaskList.Count == 0);
			form.Open(fileName);
			if (blank != null)
			{
				application.Close(blank);
			}

			form.RefreshView();
		}

		/// <summary>Unloads the add-in as Project does when it shuts down.</summary>
		public static void Stop(Connect connect)
		{
			Array custom = new object[0];
			connect.OnBeginShutdown(ref custom);
			connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
		}
	}
}
