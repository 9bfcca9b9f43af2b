// Stands in for Extensibility.dll (the COM add-in interface IDTExtensibility2 that Office hosts, MS Project
// among them, call on an add-in's connect class), with the members the stand-in MS Project calls.
using System;

namespace Extensibility
{
	public enum ext_ConnectMode
	{
		ext_cm_Startup = 1,
	}

	public enum ext_DisconnectMode
	{
		ext_dm_HostShutdown = 0,
	}

	public interface IDTExtensibility2
	{
		void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);

		void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom);

		void OnAddInsUpdate(ref Array custom);

		void OnStartupComplete(ref Array custom);

		void OnBeginShutdown(ref Array custom);
	}
}
