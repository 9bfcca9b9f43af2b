/*
 * The COM collection of tasks, also returned by Task.OutlineChildren. It offers count, creation,
 * lookup by VARIANT index, and enumeration through a marshaler that adapts the COM enumerator for
 * foreach.
 */
using Microsoft.Office.Interop.MSProject;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("000C0C40-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport]
	public interface Tasks : IEnumerable
	{
		int Count
		{
			[DispId(65525)]
			get;
		}

		/// <summary>
		/// Name and Before are optional VARIANT arguments, so callers may pass only a name or no
		/// arguments at all.
		/// </summary>
		[DispId(65526)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Task Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Before);

		/// <summary>
		/// The index is a VARIANT, so this one getter accepts whatever value the marshaler can
		/// wrap, such as an int or a string.
		/// </summary>
		Task this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
