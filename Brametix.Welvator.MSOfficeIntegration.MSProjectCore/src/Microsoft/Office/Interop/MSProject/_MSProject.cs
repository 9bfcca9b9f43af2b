/*
 * Declares the part of MS Project's application automation interface that the program calls, as a
 * dispatch-only COM interface. Each property and method is bound to MS Project by its DispId
 * through IDispatch, not by its position in the declaration. Parameters marked MarshalAs Struct
 * travel as VARIANTs, and the ones marked Optional may be left out by callers. BStr parameters
 * travel as COM strings.
 */
namespace Microsoft.Office.Interop.MSProject
{
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591
/// <summary>
/// The Guid and TypeIdentifier attributes let this local declaration stand for MS Project's own
/// interface type. DefaultMember("Name") matches Name's DispId of 0, which is the dispatch default
/// member.
/// </summary>
[ComImport]
[DefaultMember("Name")]
[TypeIdentifier]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020AFF-0000-0000-C000-000000000046")]
public interface _MSProject
{
	Cell ActiveCell { [DispId(5033)] get; [DispId(5033)] set; }

	Project ActiveProject { [DispId(5002)] get; [DispId(5002)] set; }

	string Caption { [DispId(5010)] get; [DispId(5010)] set; }

	/// <summary>
	/// DispId 0 is the IDispatch default-value slot, so this is the member that DefaultMember
	/// points at.
	/// </summary>
	string Name { [DispId(0)] get; [DispId(0)] set; }

	string Version { [DispId(5020)] get; [DispId(5020)] set; }

	int Left { [DispId(5012)] get; [DispId(5012)] set; }

	int Top { [DispId(5016)] get; [DispId(5016)] set; }

	int Width { [DispId(5021)] get; [DispId(5021)] set; }

	int Height { [DispId(5011)] get; [DispId(5011)] set; }

	bool DisplayAlerts { [DispId(5157)] get; [DispId(5157)] set; }

	PjCalculation Calculation { [DispId(5121)] get; [DispId(5121)] set; }

	/// <summary>
	/// Typed as object because the value travels as a VARIANT rather than a fixed type.
	/// </summary>
	object StatusBar { [DispId(5050)] get; [DispId(5050)] set; }

	/// <summary>
	/// Read-only; the returned interface comes from the Office core interop types rather than from
	/// this namespace.
	/// </summary>
	Microsoft.Office.Core.CommandBars CommandBars { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(5041)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	/// <summary>
	/// Both arguments are VARIANTs; Format may be omitted, leaving only the Date to pass.
	/// </summary>
	[DispId(5031)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object DateFormat([MarshalAs(UnmanagedType.Struct)] object Date, [MarshalAs(UnmanagedType.Struct)][Optional] object Format);

	/// <summary>
	/// AlertText is required here, unlike most arguments in this interface, and is passed as a
	/// BSTR.
	/// </summary>
	[DispId(5207)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool SaveProjectIfDirty([MarshalAs(UnmanagedType.BStr)] string AlertText);

	Windows2 Windows2 { [MethodImpl(MethodImplOptions.PreserveSig)] [DispId(5212)] [return: MarshalAs(UnmanagedType.Interface)] get; }

	[DispId(106)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool FileSave();

	/// <summary>
	/// Format falls back to pjMPP through DefaultParameterValue when it is not given, so a caller
	/// that passes only Name gets that format. All the other arguments are optional VARIANTs and
	/// are left out when not supplied.
	/// </summary>
	[DispId(107)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool FileSaveAs([MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object Name, [DefaultParameterValueAttribute(PjFileFormat.pjMPP)][Optional] PjFileFormat Format, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object Backup, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object ReadOnly, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object TaskInformation, [MarshalAs(UnmanagedType.Struct)][Optional] object Filtered, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object Table, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object UserID, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object DatabasePassWord, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object FormatID, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object Map, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object Password, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object WriteResPassword, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object ClearBaseline, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object ClearActuals, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object ClearResourceRates, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object ClearFixedCosts, [MarshalAs(UnmanagedType.Struct)][Optional] object XMLName, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object ClearConfirmed);

	[DispId(302)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool ViewApply([MarshalAs(UnmanagedType.Struct)][Optional] object Name, [MarshalAs(UnmanagedType.Struct)][Optional] object SinglePane, [MarshalAs(UnmanagedType.Struct)][Optional] object Toggle);

	[DispId(1001)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool Macro([MarshalAs(UnmanagedType.Struct)][Optional] object Name);

	[DispId(2034)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool CalculateProject();

	/// <summary>
	/// Value is a required BSTR; Create is the only optional argument.
	/// </summary>
	[DispId(6)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool SetActiveCell([MarshalAs(UnmanagedType.BStr)] string Value, [MarshalAs(UnmanagedType.Struct)][Optional] object Create);

	/// <summary>
	/// When Attribute and SummaryCalc are omitted, they default to -1 cast to their enum types, as
	/// set by DefaultParameterValue. The remaining arguments are optional VARIANTs.
	/// </summary>
	[DispId(35)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool CustomFieldProperties(PjCustomField FieldID, [DefaultParameterValueAttribute(((PjCustomFieldAttribute)(-1)))][Optional] PjCustomFieldAttribute Attribute, [DefaultParameterValueAttribute(((PjSummaryCalc)(-1)))][Optional] PjSummaryCalc SummaryCalc, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object GraphicalIndicators, [MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)][Optional] object Required);

	[DispId(41)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool CustomFieldValueListAdd(PjCustomField FieldID, [MarshalAs(UnmanagedType.Struct)][Optional] object Value, [MarshalAs(UnmanagedType.Struct)][Optional] object Description, [MarshalAs(UnmanagedType.Struct)][Optional] object Phonetic, [MarshalAs(UnmanagedType.Struct)][Optional] object Index, [MarshalAs(UnmanagedType.Struct)][Optional] object FieldDefault);

	/// <summary>
	/// Index is passed as a plain 16-bit integer rather than as a VARIANT, so it cannot be omitted.
	/// </summary>
	[DispId(42)]
	[MethodImpl(MethodImplOptions.PreserveSig)]
	bool CustomFieldValueListDelete(PjCustomField FieldID, short Index);
}
#pragma warning restore 1591
}
