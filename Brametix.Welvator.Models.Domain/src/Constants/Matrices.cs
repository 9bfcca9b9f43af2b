/*
 * Holds the matrix worksheet layout: row ID in column 0, system names in row 5, headers in row 6
 * and data from row 7, plus the sheet and named-range prefixes.
 */
namespace Brametix.Welvator.Models.Domain.Constants
{
    public static class Matrices
    {
        public static int WorksheetRowIDColumnIndex = 0;
        public static int WorksheetSystemNameRowIndex = 5;
        public static int WorksheetHeaderRowIndex = 6;
        public static int WorksheetDataRowIndex = 7;
        public static string WorksheetPrefix = "ELVABEX_MX_";
        public static string DataNamedRangePrefix = "ELVABEX_MXRange_";
    }
}
