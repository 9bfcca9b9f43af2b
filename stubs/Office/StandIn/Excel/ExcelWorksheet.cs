// Stand-in for an Excel worksheet (Microsoft.Office.Interop.Excel.Worksheet): a sparse grid of cell values and border
// lines, with local names, visibility (also very hidden) and embedded charts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;

namespace StandIn.Office.Excel
{
    public sealed class ExcelWorksheet : Worksheet
    {
        public const int MaxRows = 1048576;
        public const int MaxColumns = 16384;

        private static readonly Regex AddressPattern = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)(?::\$?([A-Za-z]{1,3})\$?(\d+))?$");

        internal ExcelWorksheet(ExcelWorkbook workbook, string name)
        {
            Workbook = workbook;
            Name = name;
            Visible = XlSheetVisibility.xlSheetVisible;
        }

        public ExcelWorkbook Workbook { get; private set; }

        public string Name { get; set; }

        public XlSheetVisibility Visible { get; set; }

        public Range Cells
        {
            get { return new ExcelRange(this, 1, 1, MaxRows, MaxColumns, false); }
        }

        public Range Rows
        {
            get { return new ExcelRange(this, 1, 1, MaxRows, MaxColumns, true); }
        }

        public Names Names
        {
            get { return new ExcelNames(Workbook, this); }
        }

        /// <summary>Cell values by (row, column); numbers are kept as doubles, as Excel keeps them.</summary>
        internal Dictionary<Tuple<int, int>, object> Values { get; } = new Dictionary<Tuple<int, int>, object>();

        /// <summary>Border lines by (kind, row, column): 'V' the line left of the cell, 'H' the line above it, 'D'/'U' its diagonals.</summary>
        internal Dictionary<Tuple<char, int, int>, LineFormat> Lines { get; } = new Dictionary<Tuple<char, int, int>, LineFormat>();

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            ExcelRange first = Resolve(Cell1);
            if (CommandBarsStandIn.IsMissing(Cell2))
            {
                return first;
            }

            ExcelRange second = Resolve(Cell2);
            return new ExcelRange(this, Math.Min(first.R1, second.R1), Math.Min(first.C1, second.C1), Math.Max(first.R2, second.R2), Math.Max(first.C2, second.C2), false);
        }

        public void Activate()
        {
            Workbook.Activate(this);
        }

        public ExcelChart AddChart(string name)
        {
            return new ExcelChart(this, name);
        }

        internal object GetCell(int row, int column)
        {
            object value;
            return Values.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
        }

        internal void SetCell(int row, int column, object value)
        {
            value = Normalize(value);
            if (value == null)
            {
                Values.Remove(Tuple.Create(row, column));
            }
            else
            {
                Values[Tuple.Create(row, column)] = value;
            }
        }

        /// <summary>A range from an A1 address ("B2", "$A$1:$C$4") or a name: local to this sheet, or a workbook name on this sheet.</summary>
        internal ExcelRange ParseAddress(string text)
        {
            // The pattern takes only A1 cell and block addresses, so "A:A", "1:3" and
            // sheet-qualified text such as "Sheet1!A1", all of which Excel's Range accepts, go on
            // to the name lookup and then throw. There is also no check against MaxRows or
            // MaxColumns, so "A0" or "ZZZ1" (column 18278) give a range here, although Excel's
            // grid has no such cell.
            Match m = AddressPattern.Match(text);
            if (!m.Success)
            {
                return null;
            }

            int r1 = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            int c1 = ColumnNumber(m.Groups[1].Value);
            int r2 = m.Groups[4].Success ? int.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture) : r1;
            int c2 = m.Groups[3].Success ? ColumnNumber(m.Groups[3].Value) : c1;
            return new ExcelRange(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2), false);
        }

        internal static int ColumnNumber(string letters)
        {
            int n = 0;
            foreach (char c in letters.ToUpperInvariant())
            {
                n = n * 26 + (c - 'A' + 1);
            }

            return n;
        }

        internal static string ColumnLetters(int column)
        {
            string s = string.Empty;
            while (column > 0)
            {
                int m = (column - 1) % 26;
                s = (char)('A' + m) + s;
                column = (column - m - 1) / 26;
            }

            return s;
        }

        private ExcelRange Resolve(object cell)
        {
            ExcelRange range = cell as ExcelRange;
            if (range != null)
            {
                return range;
            }

            string text = cell as string;
            if (text != null)
            {
                range = ParseAddress(text);
                if (range == null)
                {
                    ExcelName name = Workbook.NameItems.FirstOrDefault(n => n.Scope == this && string.Equals(n.LocalName, text, StringComparison.OrdinalIgnoreCase))
                        ?? Workbook.NameItems.FirstOrDefault(n => n.Scope == null && n.Range.Sheet == this && string.Equals(n.LocalName, text, StringComparison.OrdinalIgnoreCase));
                    range = name == null ? null : name.Range;
                }
            }

            if (range == null)
            {
                throw ExcelRange.Error();
            }

            return range;
        }

        private static object Normalize(object value)
        {
            if (value == null || value is System.Reflection.Missing || (value is string && ((string)value).Length == 0))
            {
                return null;
            }

            if (value is string || value is bool || value is DateTime)
            {
                return value;
            }

            if (value is IConvertible && Type.GetTypeCode(value.GetType()) >= TypeCode.SByte && Type.GetTypeCode(value.GetType()) <= TypeCode.Decimal)
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    internal sealed class LineFormat
    {
        public object LineStyle = (int)XlLineStyle.xlContinuous;
        public object Weight = (int)XlBorderWeight.xlThin;
        public object ColorIndex = (int)Constants.xlAutomatic;
    }
}
