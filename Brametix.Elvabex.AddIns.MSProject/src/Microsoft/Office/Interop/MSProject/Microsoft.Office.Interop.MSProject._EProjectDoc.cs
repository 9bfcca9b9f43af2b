/*
 * The per-project event sink. Its one method, BeforeClose, is called by dispatch id 2 and, unlike
 * ProjectBeforeClose, has no Cancel argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("F81DD3C0-5089-11CF-A49D-00AA00574C74"), TypeIdentifier]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _EProjectDoc
	{
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void BeforeClose([MarshalAs(UnmanagedType.Interface)] Project pj);
	}
}
