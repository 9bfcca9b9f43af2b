/*
 * Exposes the per-project BeforeClose sink method as a .NET event. The delegate mirrors the sink
 * signature and ComEventInterface connects the two, so += and -= manage the COM subscription.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.MSProject
{
	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectDoc_BeforeCloseEventHandler")]
	public delegate void _EProjectDoc_BeforeCloseEventHandler([MarshalAs(UnmanagedType.Interface)] Project pj);

	[ComEventInterface(typeof(_EProjectDoc), typeof(_EProjectDoc))]
	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject._EProjectDoc_Event")]
	public interface _EProjectDoc_Event
	{
		event _EProjectDoc_BeforeCloseEventHandler BeforeClose;
	}
}
