// Stands in for System.Runtime.InteropServices.ComAwareEventInfo, whose constructor throws
// NotImplementedException on Mono 6.8. Compiled into 005 (namespace ...MSProjectCore, so it is the
// one MSProjectAddIn's calls bind to); it attaches to the events of the managed host objects of the
// stand-in MS Project through plain reflection.
using System;
using System.Reflection;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
	/// <summary>
	/// An event of a host interface, attached to and detached from a host object.
	/// </summary>
	public class ComAwareEventInfo
	{
		private readonly EventInfo _innerEventInfo;

		public ComAwareEventInfo(Type type, string eventName)
		{
			_innerEventInfo = type.GetEvent(eventName);
		}

		public void AddEventHandler(object target, Delegate handler)
		{
			_innerEventInfo.AddEventHandler(target, handler);
		}

		public void RemoveEventHandler(object target, Delegate handler)
		{
			_innerEventInfo.RemoveEventHandler(target, handler);
		}
	}
}
