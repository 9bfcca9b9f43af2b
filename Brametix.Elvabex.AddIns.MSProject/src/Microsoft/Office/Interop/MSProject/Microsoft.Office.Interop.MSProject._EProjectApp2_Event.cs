/*
 * Turns the application event sink into ordinary .NET events. Each delegate matches one method of
 * _EProjectApp2 in its parameters and marshaling, and ComEventInterface binds this event interface
 * to that sink. Adding a handler with += subscribes through the COM connection point, and -=
 * unsubscribes. A delegate whose signature drifts from its sink method no longer lines up with the
 * call the host makes.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.MSProject
{
	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectApp2_ProjectBeforeCloseEventHandler")]
	public delegate void _EProjectApp2_ProjectBeforeCloseEventHandler([MarshalAs(UnmanagedType.Interface)] Project pj, ref bool Cancel);

	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectApp2_WindowDeactivateEventHandler")]
	public delegate void _EProjectApp2_WindowDeactivateEventHandler([MarshalAs(UnmanagedType.Interface)] Window deactivatedWindow);

	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectApp2_WindowActivateEventHandler")]
	public delegate void _EProjectApp2_WindowActivateEventHandler([MarshalAs(UnmanagedType.Interface)] Window activatedWindow);

	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectApp2_ProjectBeforeTaskNewEventHandler")]
	public delegate void _EProjectApp2_ProjectBeforeTaskNewEventHandler([MarshalAs(UnmanagedType.Interface)] Project pj, ref bool Cancel);

	/// <summary>
	/// NewVal is a VARIANT, so handlers convert it according to the PjField in Field before using
	/// it.
	/// </summary>
	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectApp2_ProjectBeforeTaskChangeEventHandler")]
	public delegate void _EProjectApp2_ProjectBeforeTaskChangeEventHandler([MarshalAs(UnmanagedType.Interface)] Task tsk, PjField Field, [MarshalAs(UnmanagedType.Struct)] object NewVal, ref bool Cancel);

	/// <summary>
	/// TypeIdentifier gives this interface an identity by scope and name, so it is treated as the
	/// same type as a matching declaration in another assembly.
	/// </summary>
	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectApp2_Event")]
	[ComEventInterface(typeof(_EProjectApp2), typeof(_EProjectApp2))]
	public interface _EProjectApp2_Event
	{
		event _EProjectApp2_ProjectBeforeTaskChangeEventHandler ProjectBeforeTaskChange;

		event _EProjectApp2_ProjectBeforeTaskNewEventHandler ProjectBeforeTaskNew;

		event _EProjectApp2_ProjectBeforeCloseEventHandler ProjectBeforeClose;

		event _EProjectApp2_WindowActivateEventHandler WindowActivate;

		event _EProjectApp2_WindowDeactivateEventHandler WindowDeactivate;
	}
}
