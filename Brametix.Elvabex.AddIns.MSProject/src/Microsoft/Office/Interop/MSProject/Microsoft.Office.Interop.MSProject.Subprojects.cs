/*
 * The subproject collection, with enumeration only. Callers walk it with foreach and reach each
 * entry's project through Subproject.SourceProject.
 */
using Microsoft.Office.Interop.MSProject;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("00020B1B-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport]
	[DefaultMember("Item")]
	public interface Subprojects : IEnumerable
	{

		/// <summary>
		/// The custom marshaler turns the COM enumerator into an IEnumerator. Items arrive typed as
		/// object and need a cast to Subproject.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
	}
}
