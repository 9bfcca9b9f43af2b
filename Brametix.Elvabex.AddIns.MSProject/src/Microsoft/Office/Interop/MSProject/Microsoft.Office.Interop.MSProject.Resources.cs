/*
 * The COM collection of resources, offering count, creation, lookup and enumeration. Arguments to
 * Add and to the indexer travel as VARIANT objects, so they accept any value the marshaler can
 * wrap.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("000C0C42-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport]
	public interface Resources : IEnumerable
	{
		int Count
		{
			[DispId(65525)]
			get;
		}
		/// <summary>
		/// Both arguments are optional object parameters, so callers may leave out either or both.
		/// </summary>
		[DispId(65526)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Resource Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Before);

		Resource this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Dispatch id -4 marks the standard enumerator. The custom marshaler wraps the host's
		/// IEnumVARIANT as an IEnumerator, so foreach works on the collection.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
