/*
 * A dispatch-only view of the window collection. It exposes the count, and enumeration comes
 * through the inherited IEnumerable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("00020B05-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport]
	[DefaultMember("Item")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Windows2 : IEnumerable
	{
		int Count
		{
			[DispId(65525)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			get;
		}

	}
}
