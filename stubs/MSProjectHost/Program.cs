// Stand-in for the Microsoft Project program (WINPROJ.EXE): starts with the version given on its command line,
// loads the MS Project add-in through its connect class (IDTExtensibility2, as Project loads a COM add-in), shows
// the add-in's ribbon (version 14 and later) or menus, then opens the plan named on the command line.
// Usage: MSProjectHost.exe [--version 14.0|12.0] [plan.mpp]
using System;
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
					form.Open(plan);
				}
			};
			form.FormClosed += (s, e) => Stop(connect);
			Application.Run(form);
		}

		/// <summary>Loads the add-in as Project does at start-up, then shows its ribbon or menus.</summary>
		public static Connect Start(ProjectApplication application, MainForm form)
		{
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

			return connect;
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
