/*
 * Gives a table definition access to its column collection, TableFields, where new columns are
 * added.
 */
using Microsoft.Office.Interop.MSProject;
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("54EFF41A-4603-4771-80EE-F313BF9FAEC2"), TypeIdentifier]
	[ComImport]
	[DefaultMember("Name")]
	public interface Table
	{
		TableFields TableFields
		{
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

	}
}
