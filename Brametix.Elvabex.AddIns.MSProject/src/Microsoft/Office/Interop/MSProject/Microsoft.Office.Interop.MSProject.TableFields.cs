/*
 * The column collection of a table; its only declared member adds a column for a given field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("BF6D2103-92D3-4162-9816-A3D811BCF8CA"), TypeIdentifier]
	[ComImport]
	[DefaultMember("Item")]
	public interface TableFields : IEnumerable
	{
		/// <summary>
		/// The defaults are written into each calling assembly. Add(field) therefore sends pjRight,
		/// 10, the empty title, pjCenter, -1 and true, and a changed default reaches callers only
		/// when they are rebuilt.
		/// </summary>
		[DispId(65526)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TableField Add([In] PjField Field, [In] PjAlignment AlignData = PjAlignment.pjRight, [In] int Width = 10, [In][MarshalAs(UnmanagedType.BStr)] string Title = "", [In] PjAlignment AlignTitle = PjAlignment.pjCenter, [In] int Before = -1, [In] bool AutoWrap = true);
	}
}
