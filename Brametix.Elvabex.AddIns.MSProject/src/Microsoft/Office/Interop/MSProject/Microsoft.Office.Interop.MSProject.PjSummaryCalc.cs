/*
 * Integer codes for summary-row calculation modes, in the form they are exchanged with the host
 * over COM.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.MSProject
{
	[Guid("2D69D27E-0A57-11D3-8C21-00C04F72F323")]
	[TypeIdentifier("a7107640-94df-1068-855e-00dd01075445", "Microsoft.Office.Interop.MSProject.PjSummaryCalc")]
	public enum PjSummaryCalc
	{
		pjCalcNone = 10,
		pjCalcFormula = 11,
		pjCalcRollupAverage = 4,
		pjCalcRollupAverageFirstSublevel = 5,
		pjCalcRollupCountAll = 2,
		pjCalcRollupCountFirstSublevel = 6,
		pjCalcRollupCountNonsummaries = 7,
		pjCalcRollupMax = 0,
		pjCalcRollupMin = 1,
		/// <summary>
		/// This has the same value as pjCalcRollupMin, and pjCalcRollupOr has the same value as
		/// pjCalcRollupMax, so a value read back cannot show which name was meant, and a switch
		/// cannot use both as case labels.
		/// </summary>
		pjCalcRollupAnd = 1,
		pjCalcRollupOr = 0,
		pjCalcRollupSum = 3
	}
}
