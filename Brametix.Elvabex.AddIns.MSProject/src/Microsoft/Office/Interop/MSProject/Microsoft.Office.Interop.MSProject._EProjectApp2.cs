/*
 * The application-level event sink: the host calls these methods by dispatch id when a task
 * changes or is created, a project closes, or the active window switches. _EProjectApp2_Event maps
 * each method to a .NET event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("5066D7C4-1ED7-48C4-ACE7-299E109D368C"), TypeIdentifier]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _EProjectApp2
	{
		/// <summary>
		/// NewVal carries the proposed value as a VARIANT. Cancel is passed by reference, so a
		/// value the handler assigns is returned to the host.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ProjectBeforeTaskChange([MarshalAs(UnmanagedType.Interface)] Task tsk, PjField Field, [MarshalAs(UnmanagedType.Struct)] object NewVal, ref bool Cancel);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ProjectBeforeTaskNew([MarshalAs(UnmanagedType.Interface)] Project pj, ref bool Cancel);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ProjectBeforeClose([MarshalAs(UnmanagedType.Interface)] Project pj, ref bool Cancel);

		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void WindowActivate([MarshalAs(UnmanagedType.Interface)] Window activatedWindow);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(20)]
		void WindowDeactivate([MarshalAs(UnmanagedType.Interface)] Window deactivatedWindow);
	}
}
