using System;
using Brametix.Shared.AddIns;
using Brametix.Welvator.MSOfficeIntegration.Shared.Helpers;
using Extensibility;
using Microsoft.Office.Core;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
	/// <summary>
	/// The add-in object MS Project loads. It creates the add-in when the host connects and shuts it
	/// down when the host disconnects.
	/// </summary>
	public class Connect : IDTExtensibility2
	{
		/// <summary>
		/// The ribbon the host loads (GetCustomUI) and calls back; null below version 14.
		/// </summary>
		public IRibbonExtensibility Ribbon { get; private set; }

		public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
		{
			// The resource manager comes first, because the session's EntityNames.Load overrides
			// resources; the UI and Web helpers come before any web client captures them.
			Globals.AddinResourceManager = new AddinResourceManager();
			Globals.UIHelper = new UI(Globals.AddinResourceManager, true);
			Globals.WebHelper = new Web(Globals.AddinResourceManager, true);
			Globals.Application = (Microsoft.Office.Interop.MSProject.Application)Application;
			Globals.Version = GetType().Assembly.GetName().Version.ToString();
			Globals._addin = new MSProjectAddIn(Application, Product.MSProject, IntPtr.Zero);
			Ribbon = Globals._addin.GetRibbon();
			Globals._addin.Startup(this, EventArgs.Empty);
		}

		public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
		{
			Globals._addin.Shutdown(this, EventArgs.Empty);
		}

		public void OnAddInsUpdate(ref Array custom)
		{
		}

		public void OnStartupComplete(ref Array custom)
		{
		}

		public void OnBeginShutdown(ref Array custom)
		{
		}
	}
}
