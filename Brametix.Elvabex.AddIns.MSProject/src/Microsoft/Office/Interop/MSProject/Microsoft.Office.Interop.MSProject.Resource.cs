/*
 * The COM view of one resource: its name, read and write access to any field by PjField code, and
 * removal. Each member call reaches the host through the dispatch id on that member.
 */
using Microsoft.Office.Interop.MSProject;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("000C0C41-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport]
	[DefaultMember("UniqueID")]
	public interface Resource
	{
		string Name
		{
			[DispId(205520897)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The getter and setter share one dispatch id, as COM properties do; only the
			// direction of the call differs.
			[DispId(205520897)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// The value comes back as text whatever the field holds, so callers parse numbers or dates
		/// themselves.
		/// </summary>
		[DispId(205521043)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetField([In] PjField FieldID);

		/// <summary>
		/// This is the write counterpart of GetField and also takes the new value as a string.
		/// </summary>
		[DispId(205521044)]
		void SetField([In] PjField FieldID, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		[DispId(205521049)]
		void Delete();
	}
}
