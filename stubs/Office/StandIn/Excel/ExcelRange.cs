// Stand-in for an Excel range (Microsoft.Office.Interop.Excel.Range, Borders, Border): one rectangular block of cells
// on a worksheet, reading and writing values the way Excel does (numbers as doubles, dates as serial numbers through
// Value2, 1-based arrays for blocks).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace StandIn.Office.Excel
{
    public sealed class ExcelRange : Range
    {
        private readonly bool _rows;

        internal ExcelRange(ExcelWorksheet sheet, int r1, int c1, int r2, int c2, bool rows)
        {
            if (r1 < 1 || c1 < 1 || r2 > ExcelWorksheet.MaxRows || c2 > ExcelWorksheet.MaxColumns)
            {
                throw Error();
            }

            Sheet = sheet;
            R1 = r1;
            C1 = c1;
            R2 = r2;
            C2 = c2;
            _rows = rows;
        }

        public ExcelWorksheet Sheet { get; private set; }

        internal int R1 { get; private set; }

        internal int C1 { get; private set; }

        internal int R2 { get; private set; }

        internal int C2 { get; private set; }

        /// <summary>The absolute A1 address, e.g. "$A$1:$B$3".</summary>
        public string Address
        {
            get
            {
                string first = "$" + ExcelWorksheet.ColumnLetters(C1) + "$" + R1;
                return (R1 == R2 && C1 == C2) ? first : first + ":$" + ExcelWorksheet.ColumnLetters(C2) + "$" + R2;
            }
        }

        public Range Cells
        {
            get { return new ExcelRange(Sheet, R1, C1, R2, C2, false); }
        }

        /// <summary>The cell at a 1-based position relative to the range's top left cell; setting it sets the cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).Value2 = value; }
        }

        public int Count
        {
            get { return _rows ? R2 - R1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1); }
        }

        public int Row
        {
            get { return R1; }
        }

        public int Column
        {
            get { return C1; }
        }

        public object Value2
        {
            get { return GetValues(true); }
            set { SetValues(value); }
        }

        public object FormulaArray
        {
            // The getter gives the cell values, unlike Excel, where FormulaArray gives the formula
            // text.
            get { return GetValues(false); }
            set { SetValues(value); }
        }

        /// <summary>Gets the name that refers to exactly this range (null if none); setting it defines a name.</summary>
        public object Name
        {
            get { return Sheet.Workbook.NameItems.FirstOrDefault(n => n.Range.Sheet == Sheet && n.Range.Address == Address); }
            set { Sheet.Workbook.DefineName((string)value, this); }
        }

        public Borders Borders
        {
            get { return new RangeBorders(this); }
        }

        public object get_Value(object RangeValueDataType)
        {
            return GetValues(false);
        }

        /// <summary>
        /// Direction is ignored: this stub always moves up, as End(xlUp) does in Excel, while Excel
        /// also moves down, left or right for the other directions.
        /// </summary>
        public Range get_End(XlDirection Direction)
        {
            // From a filled cell with a filled cell above, Excel moves to the top of the block; otherwise up to the next
            // filled cell, or to row 1 when there is none.
            int row = R1;
            if (row > 1 && Sheet.GetCell(row, C1) != null && Sheet.GetCell(row - 1, C1) != null)
            {
                while (row > 1 && Sheet.GetCell(row - 1, C1) != null)
                {
                    row--;
                }
            }
            else if (row > 1)
            {
                row--;
                while (row > 1 && Sheet.GetCell(row, C1) == null)
                {
                    row--;
                }
            }

            return new ExcelRange(Sheet, row, C1, row, C1, false);
        }

        public Range get_Offset(object RowOffset, object ColumnOffset)
        {
            int r = CommandBarsStandIn.IsMissing(RowOffset) ? 0 : Convert.ToInt32(RowOffset, CultureInfo.InvariantCulture);
            int c = CommandBarsStandIn.IsMissing(ColumnOffset) ? 0 : Convert.ToInt32(ColumnOffset, CultureInfo.InvariantCulture);
            return new ExcelRange(Sheet, R1 + r, C1 + c, R2 + r, C2 + c, false);
        }

        /// <summary>Clears the values and the borders of the cells.</summary>
        public object Clear()
        {
            foreach (Tuple<int, int> key in Sheet.Values.Keys.Where(k => Contains(k.Item1, k.Item2)).ToList())
            {
                Sheet.Values.Remove(key);
            }

            foreach (Tuple<char, int, int> key in Sheet.Lines.Keys.Where(k => k.Item2 >= R1 && k.Item3 >= C1
                && k.Item2 <= (k.Item1 == 'H' ? R2 + 1 : R2) && k.Item3 <= (k.Item1 == 'V' ? C2 + 1 : C2)).ToList())
            {
                Sheet.Lines.Remove(key);
            }

            return true;
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = R1; r <= R2; r++)
            {
                for (int c = C1; c <= C2; c++)
                {
                    yield return new ExcelRange(Sheet, r, c, r, c, false);
                }
            }
        }

        internal static COMException Error()
        {
            return new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
        }

        internal static string QuoteSheet(string name)
        {
            return name.All(c => char.IsLetterOrDigit(c) || c == '_') ? name : "'" + name.Replace("'", "''") + "'";
        }

        private bool Contains(int row, int column)
        {
            return row >= R1 && row <= R2 && column >= C1 && column <= C2;
        }

        private ExcelRange Cell(object rowIndex, object columnIndex)
        {
            int r = R1 + Convert.ToInt32(rowIndex, CultureInfo.InvariantCulture) - 1;
            int c = C1 + Convert.ToInt32(columnIndex, CultureInfo.InvariantCulture) - 1;
            return new ExcelRange(Sheet, r, c, r, c, false);
        }

        private object GetValues(bool datesAsNumbers)
        {
            if (R1 == R2 && C1 == C2)
            {
                return Read(R1, C1, datesAsNumbers);
            }

            // Excel hands out blocks as 1-based two-dimensional arrays.
            object[,] data = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
            for (int r = R1; r <= R2; r++)
            {
                for (int c = C1; c <= C2; c++)
                {
                    data[r - R1 + 1, c - C1 + 1] = Read(r, c, datesAsNumbers);
                }
            }

            return data;
        }

        private object Read(int row, int column, bool datesAsNumbers)
        {
            object value = Sheet.GetCell(row, column);
            return (datesAsNumbers && value is DateTime) ? ((DateTime)value).ToOADate() : value;
        }

        private void SetValues(object value)
        {
            Array array = value as Array;
            for (int r = R1; r <= R2; r++)
            {
                for (int c = C1; c <= C2; c++)
                {
                    object v = value;
                    if (array != null && array.Rank == 2)
                    {
                        int i = r - R1 + array.GetLowerBound(0);
                        int j = c - C1 + array.GetLowerBound(1);
                        // Here a cell beyond the array's bounds gets the text "#N/A". Excel writes
                        // the #N/A error value there instead.
                        v = (i <= array.GetUpperBound(0) && j <= array.GetUpperBound(1)) ? array.GetValue(i, j) : "#N/A";
                    }
                    else if (array != null)
                    {
                        int j = c - C1 + array.GetLowerBound(0);
                        // As with two-dimensional arrays, a cell past the end gets the text "#N/A"
                        // rather than Excel's #N/A error value.
                        v = j <= array.GetUpperBound(0) ? array.GetValue(j) : "#N/A";
                    }

                    Sheet.SetCell(r, c, v);
                }
            }
        }

        private sealed class RangeBorders : Borders
        {
            private readonly ExcelRange _range;

            public RangeBorders(ExcelRange range)
            {
                _range = range;
            }

            public Border this[XlBordersIndex Index]
            {
                get { return new RangeBorder(_range, Index); }
            }
        }

        /// <summary>One border of a range: the cell lines it covers, read as one value (null when they differ).</summary>
        private sealed class RangeBorder : Border
        {
            private readonly ExcelRange _range;
            private readonly XlBordersIndex _index;

            public RangeBorder(ExcelRange range, XlBordersIndex index)
            {
                _range = range;
                _index = index;
            }

            public object LineStyle
            {
                get { return Get(l => l == null ? (int)Constants.xlNone : l.LineStyle); }
                set
                {
                    if (Convert.ToInt32(value, CultureInfo.InvariantCulture) == (int)Constants.xlNone)
                    {
                        foreach (Tuple<char, int, int> key in Keys())
                        {
                            _range.Sheet.Lines.Remove(key);
                        }
                    }
                    else
                    {
                        Set(l => l.LineStyle = Convert.ToInt32(value, CultureInfo.InvariantCulture));
                    }
                }
            }

            public object Weight
            {
                get { return Get(l => l == null ? (int)XlBorderWeight.xlThin : l.Weight); }
                set { Set(l => l.Weight = Convert.ToInt32(value, CultureInfo.InvariantCulture)); }
            }

            public object ColorIndex
            {
                get { return Get(l => l == null ? (int)Constants.xlNone : l.ColorIndex); }
                set { Set(l => l.ColorIndex = Convert.ToInt32(value, CultureInfo.InvariantCulture)); }
            }

            private object Get(Func<LineFormat, object> read)
            {
                List<object> values = Keys().Select(k =>
                {
                    LineFormat line;
                    return read(_range.Sheet.Lines.TryGetValue(k, out line) ? line : null);
                }).Distinct().ToList();
                return values.Count == 1 ? values[0] : null;
            }

            private void Set(Action<LineFormat> write)
            {
                foreach (Tuple<char, int, int> key in Keys())
                {
                    LineFormat line;
                    if (!_range.Sheet.Lines.TryGetValue(key, out line))
                    {
                        line = new LineFormat();
                        _range.Sheet.Lines[key] = line;
                    }

                    write(line);
                }
            }

            private IEnumerable<Tuple<char, int, int>> Keys()
            {
                ExcelRange g = _range;
                switch (_index)
                {
                    case XlBordersIndex.xlEdgeLeft:
                        return Enumerable.Range(g.R1, g.R2 - g.R1 + 1).Select(r => Tuple.Create('V', r, g.C1));
                    case XlBordersIndex.xlEdgeRight:
                        return Enumerable.Range(g.R1, g.R2 - g.R1 + 1).Select(r => Tuple.Create('V', r, g.C2 + 1));
                    case XlBordersIndex.xlEdgeTop:
                        return Enumerable.Range(g.C1, g.C2 - g.C1 + 1).Select(c => Tuple.Create('H', g.R1, c));
                    case XlBordersIndex.xlEdgeBottom:
                        return Enumerable.Range(g.C1, g.C2 - g.C1 + 1).Select(c => Tuple.Create('H', g.R2 + 1, c));
                    case XlBordersIndex.xlInsideVertical:
                        return Enumerable.Range(g.R1, g.R2 - g.R1 + 1).SelectMany(r => Enumerable.Range(g.C1 + 1, g.C2 - g.C1).Select(c => Tuple.Create('V', r, c)));
                    case XlBordersIndex.xlInsideHorizontal:
                        return Enumerable.Range(g.R1 + 1, g.R2 - g.R1).SelectMany(r => Enumerable.Range(g.C1, g.C2 - g.C1 + 1).Select(c => Tuple.Create('H', r, c)));
                    default:
                        char kind = _index == XlBordersIndex.xlDiagonalDown ? 'D' : 'U';
                        return Enumerable.Range(g.R1, g.R2 - g.R1 + 1).SelectMany(r => Enumerable.Range(g.C1, g.C2 - g.C1 + 1).Select(c => Tuple.Create(kind, r, c)));
                }
            }
        }
    }
}
