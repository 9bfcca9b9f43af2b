/*
 * Links a subproject entry to its source Project object, which is read through dispatch id 4.
 */
using Microsoft.Office.Interop.MSProject;
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("00020B1C-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport]
	public interface Subproject
	{
		Project SourceProject
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

	}
}
