/*
 * The COM view of one task: text and scheduling properties, its place in the outline tree, generic
 * field access, and deletion. Callers walk the outline up through OutlineParent and down through
 * OutlineChildren, whose Tasks collection holds Task items again. Scheduling values travel as
 * VARIANT objects, and every member call goes to the host by its dispatch id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("000C0C3F-0000-0000-C000-000000000046"), TypeIdentifier]
	[ComImport]
	[DefaultMember("UniqueID")]
	public interface Task
	{
		string Name
		{
			[DispId(188743694)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(188743694)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		string Notes
		{
			[DispId(188743695)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(188743695)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// This property is read-only, so the number cannot be assigned through this interface.
		/// </summary>
		int ID
		{
			[DispId(188743703)]
			get;
		}
		/// <summary>
		/// This is typed as object because the value is a VARIANT, so callers must convert the
		/// returned object themselves.
		/// </summary>
		object Milestone
		{
			[DispId(188743704)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(188743704)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object Duration
		{
			[DispId(188743709)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(188743709)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		/// <summary>
		/// Start, Finish and Deadline are VARIANTs as well. Reads need a conversion such as
		/// Convert.ToDateTime, and writes accept any value the marshaler can wrap.
		/// </summary>
		object Start
		{
			[DispId(188743715)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(188743715)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		object Finish
		{
			[DispId(188743716)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(188743716)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		/// <summary>
		/// This returns a string rather than a Project object.
		/// </summary>
		string Project
		{
			[DispId(188743764)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		short OutlineLevel
		{
			[DispId(188743765)]
			get;
			[DispId(188743765)]
			[param: In]
			set;
		}
		/// <summary>
		/// The property is declared dynamic, so uses of the result are bound at run time. A wrong
		/// member name or conversion fails only when that line executes.
		/// </summary>
		dynamic Summary
		{
			[DispId(188743772)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		/// <summary>
		/// This returns a Tasks collection, so the same Count, indexer and foreach apply to a
		/// task's children.
		/// </summary>
		Tasks OutlineChildren
		{
			[DispId(188743817)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		Application Application
		{
			[DispId(188743894)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Reads any field by PjField code and always returns a string; SetField is the matching
		/// write and also takes text.
		/// </summary>
		[DispId(188743909)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetField([In] PjField FieldID);

		[DispId(188743910)]
		void SetField([In] PjField FieldID, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		[DispId(188743916)]
		void Delete();

		/// <summary>
		/// Together with OutlineChildren this links tasks into a tree, and OutlineLevel gives the
		/// depth of the same node.
		/// </summary>
		Task OutlineParent
		{
			[DispId(188743918)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		string Predecessors
		{
			[DispId(188744070)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(188744070)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		string ResourceNames
		{
			[DispId(188744074)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(188744074)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		object Deadline
		{
			[DispId(188744117)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(188744117)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

	}
}
