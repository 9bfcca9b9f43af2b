/*
 * Extends the Office add-in base for Excel: it fills worksheet ranges from arrays, reads them
 * back, draws borders, and raises chart activate and deactivate events by checking the active
 * chart whenever the command bars update. It also keeps add-in data inside the workbook on a very
 * hidden worksheet that is created on the first write. SetValue and SetValueXml compress the
 * value's XML text, split it into parts, and store a part count plus each part in its own named
 * cell in column A; GetValueXml reads the count, joins the parts and decompresses them. String
 * lists go through SetValueList into one column each from column B onward, tracked by a stored
 * next-column counter that ClearAllValueLists resets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Brametix.Global.Utilities.Compression;

namespace Brametix.Shared.AddIns
{
    // An Excel add-in.
    public abstract class ExcelAddIn : OfficeAddIn
    {
        /// <summary>
        /// Fixed name under which the storage sheet is looked up and created; every stored value
        /// and list lives on that sheet.
        /// </summary>
        private const string HiddenSheetName = "__8C8BE816A9754055A61F1DE3F2706";
        /// <summary>
        /// Range-name patterns for a stored value: the prefix plus the name holds the part count,
        /// and the template takes the part index and then the name, so part 1 of "cfg" is named
        /// "__part1_cfg".
        /// </summary>
        private const string ValuePartsRangeNamePrefix = "__parts_";
        private const string ValuePartRangeNameTemplate = "__part{0}_{1}";

        /// <summary>
        /// Prefix for the workbook-level names of value lists; ClearAllValueLists deletes any name
        /// that starts with it.
        /// </summary>
        private const string ValueListRangeNamePrefix = "__list";
        /// <summary>
        /// Name of the stored integer holding the next free list column; it is itself kept as an
        /// ordinary value through SetValue.
        /// </summary>
        private const string NextListColumn = "__nextListColumn";
        /// <summary>
        /// Each compressed chunk holds at most this many characters; with the one-character prefix
        /// SplitValue adds, a stored cell holds at most 32767, the Excel limit for cell text.
        /// </summary>
        private const int MaxValuePartSize = 32766;
        /// <summary>
        /// Lists may use columns MaxValueListColOffset (B) through MaxValueListCount +
        /// MaxValueListColOffset - 1 (column 251), leaving column A to the single-value cells.
        /// </summary>
        private const int MaxValueListCount = 250;
        private const int MaxValueListColOffset = 2;
        /// <summary>
        /// Strings longer than this are held back from FillRange's bulk write and written cell by
        /// cell afterwards.
        /// </summary>
        private const int MaxStringLen = 911;

        /// <summary>
        /// Whether a chart was active at the last command bar update; it is compared with the
        /// current state to detect transitions.
        /// </summary>
        private bool _chartActivated;
        /// <summary>
        /// Counts subscriptions to both chart events together; OnCommandbarsUpdate does no checking
        /// while it is zero.
        /// </summary>
        private int _chartEventHandlerCount;
        private EventHandler _chartActivate;
        private EventHandler _chartDeactivate;
        private CommandBars _commandbars;

        /// <summary>
        /// Legacy command bars are kept only when the host lacks a ribbon, so CommandBars yields
        /// null otherwise. The OnUpdate subscription is made in both cases because chart activation
        /// tracking depends on it.
        /// </summary>
        protected ExcelAddIn(Application application, Product product) : base(application, product, new IntPtr(application.Hwnd))
        {
            if (!SupportsRibbon)
            {
                _commandbars = application.CommandBars;
            }

            application.CommandBars.OnUpdate += OnCommandbarsUpdate;
        }

        /// <summary>
        /// Add and remove also adjust the shared handler count, so checking starts with the first
        /// subscriber to either event and stops when the count returns to zero.
        /// </summary>
        public event EventHandler ChartActivate
        {
            add
            {
                _chartEventHandlerCount++;
                _chartActivate += value;
            }
            remove
            {
                _chartEventHandlerCount--;
                _chartActivate -= value;
            }
        }

        public event EventHandler ChartDeactivate
        {
            add
            {
                _chartEventHandlerCount++;
                _chartDeactivate += value;
            }
            remove
            {
                _chartEventHandlerCount--;
                _chartDeactivate -= value;
            }
        }

        public Application Application
        {
            get
            {
                return (Application)base.Application;
            }
        }

        public override int ApplicationVersion
        {
            get
            {
                // Application.Version is a string such as "16.0"; parsing it with the invariant
                // culture reads the dot as the decimal point, and the cast truncates the result to
                // 16.
                return (int)Convert.ToDouble(Application.Version, CultureInfo.InvariantCulture);
            }
        }

        protected override CommandBars CommandBars
        {
            get
            {
                return _commandbars;
            }
        }

        /// <summary>
        /// Clears the cells behind every workbook name that starts with the list prefix and deletes
        /// that name; a failure on one name is ignored so the remaining names are still processed.
        /// </summary>
        public void ClearAllValueLists()
        {
            foreach (Name name in Application.ActiveWorkbook.Names)
            {
                try
                {
                    string theName = name.Name;

                    if (theName.StartsWith(ValueListRangeNamePrefix, StringComparison.Ordinal))
                    {
                        name.RefersToRange.Clear();
                        name.Delete();
                    }
                }
                catch
                {
                }
            }

            // Resetting the counter lets new lists reuse columns from B onward.
            SetValue<int>(NextListColumn, MaxValueListColOffset);
        }

        public override RectangleF GetApplicationPosition()
        {
            return new RectangleF(Convert.ToSingle(Application.Left), Convert.ToSingle(Application.Top), Convert.ToSingle(Application.Width), Convert.ToSingle(Application.Height));
        }

        public override void SetCursor(bool wait)
        {
            Application.Cursor = wait ? XlMousePointer.xlWait : XlMousePointer.xlDefault;
        }

        public Range FillRange(Worksheet sheet, object[,] data)
        {
            return FillRange(sheet, 1, 1, data);
        }

        public Range FillRange(Worksheet sheet, int startRow, object[,] data)
        {
            return FillRange(sheet, startRow, 1, data);
        }

        /// <summary>
        /// Writes a zero-based two-dimensional array into the block whose top-left cell is
        /// (startRow, startColumn), both 1-based; a 3x2 array at row 5, column 2 fills B5:C7.
        /// Strings over MaxStringLen characters are replaced by empty strings in the caller's array
        /// before the bulk write, so that array is left modified.
        /// </summary>
        public Range FillRange(Worksheet sheet, int startRow, int startColumn, object[,] data)
        {
            int rowLength = data.GetUpperBound(0) + 1;
            int colLength = data.GetUpperBound(1) + 1;

            List<KeyValuePair<KeyValuePair<int, int>, string>> longStrings = new List<KeyValuePair<KeyValuePair<int, int>, string>>();
            for (int i = 0; i < rowLength; i++)
            {
                for (int j = 0; j < colLength; j++)
                {
                    string s = data[i, j] as string;
                    if (s != null && s.Length > MaxStringLen)
                    {
                        longStrings.Add(new KeyValuePair<KeyValuePair<int, int>, string>(new KeyValuePair<int, int>(i, j), s));
                        data[i, j] = string.Empty;
                    }
                }
            }

            Range range = sheet.get_Range(sheet.Cells[startRow, startColumn], sheet.Cells[startRow + rowLength - 1, startColumn + colLength - 1]);
            // Hosts before version 11 receive the array through FormulaArray; later versions
            // receive it through Value2.
            if (ApplicationVersion < 11)
            {
                range.FormulaArray = data;
            }
            else
            {
                range.Value2 = data;
            }

            // Each held-back string goes to its offset from the top-left cell, so data[1,0] placed
            // at row 5, column 2 lands in Cells[6, 2].
            foreach (KeyValuePair<KeyValuePair<int, int>, string> keyValue in longStrings)
            {
                sheet.Cells[keyValue.Key.Key + startRow, keyValue.Key.Value + startColumn] = keyValue.Value;
            }

            return range;
        }

        /// <summary>
        /// Looks up a name in the active workbook and returns null when the name is missing or has
        /// no range, because the lookup exception is swallowed.
        /// </summary>
        public Range GetRange(string name)
        {
            try
            {
                Name n = Application.ActiveWorkbook.Names.Item(name);
                if (n != null)
                {
                    return n.RefersToRange.Cells;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Excel returns a 1-based array for a multi-cell range. Array.Copy copies elements in
        /// row-major order regardless of bounds, so the result is a zero-based array of the same
        /// shape. A single cell yields its scalar value unchanged.
        /// </summary>
        public object GetRangeData(Range range)
        {
            object o = range.get_Value(XlRangeValueDataType.xlRangeValueDefault);
            if (o is object[,])
            {
                object[,] data = (object[,])o;
                o = new object[data.GetLength(0), data.GetLength(1)];
                Array.Copy(data, (object[,])o, data.Length);
            }

            return o;
        }

        // Draws a medium outline around the range and optionally thin inner lines.
        public void SetBorder(Range range, bool innerLines, bool horizontalLines)
        {
            // Diagonals are always removed, and inner horizontal lines are drawn only when both
            // flags are set. Any inner line that is not drawn is set to none, so earlier
            // formatting is cleared.
            range.Borders[XlBordersIndex.xlDiagonalDown].LineStyle = Constants.xlNone;
            range.Borders[XlBordersIndex.xlDiagonalUp].LineStyle = Constants.xlNone;

            XlBordersIndex[] edges =
            {
                XlBordersIndex.xlEdgeLeft,
                XlBordersIndex.xlEdgeTop,
                XlBordersIndex.xlEdgeBottom,
                XlBordersIndex.xlEdgeRight
            };

            foreach (XlBordersIndex edge in edges)
            {
                Border edgeBorder = range.Borders[edge];
                edgeBorder.LineStyle = XlLineStyle.xlContinuous;
                edgeBorder.Weight = XlBorderWeight.xlMedium;
                edgeBorder.ColorIndex = Constants.xlAutomatic;
            }

            if (innerLines)
            {
                Border vertical = range.Borders[XlBordersIndex.xlInsideVertical];
                vertical.LineStyle = XlLineStyle.xlContinuous;
                vertical.Weight = XlBorderWeight.xlThin;
                vertical.ColorIndex = Constants.xlAutomatic;
            }
            else
            {
                range.Borders[XlBordersIndex.xlInsideVertical].LineStyle = Constants.xlNone;
            }

            if (innerLines && horizontalLines)
            {
                Border horizontal = range.Borders[XlBordersIndex.xlInsideHorizontal];
                horizontal.LineStyle = XlLineStyle.xlContinuous;
                horizontal.Weight = XlBorderWeight.xlThin;
                horizontal.ColorIndex = Constants.xlAutomatic;
            }
            else
            {
                range.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = Constants.xlNone;
            }
        }

        public T GetValue<T>(string name)
        {
            return GetValue<T>(name, default(T));
        }

        /// <summary>
        /// Converts the text of the stored &lt;v&gt; element to T with the invariant culture. A
        /// missing value comes back as an empty element: for T = int, converting "" fails and
        /// defaultValue is returned, while for T = string the result is an empty string.
        /// </summary>
        public T GetValue<T>(string name, T defaultValue)
        {
            try
            {
                XElement v = GetValueXml(name);
                return (T)Convert.ChangeType(v.Value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch
            {
            }

            return defaultValue;
        }

        /// <summary>
        /// Reads the cells of the named list in order, turning each into an invariant-culture
        /// string and keeping empty cells as null entries. If the sheet or the list lookup fails,
        /// the result is an empty read-only list.
        /// </summary>
        public IList<string> GetValueList(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            List<string> values = new List<string>();

            Worksheet sheet = GetHiddenWorksheet(false);
            if (sheet != null)
            {
                try
                {
                    Range range = sheet.get_Range(ValueListRangeNamePrefix + name);
                    foreach (Range r in range.Cells)
                    {
                        values.Add(r.Value2 == null ? null : Convert.ToString(r.Value2, CultureInfo.InvariantCulture));
                    }
                }
                catch
                {
                }
            }

            return values.AsReadOnly();
        }

        public XElement GetValueXml(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            Worksheet sheet = GetHiddenWorksheet(false);
            if (sheet != null)
            {
                try
                {
                    // The count is stored as an int, but Value2 returns numbers as double, so it
                    // must be unboxed as double before the cast. A missing count reads as 0 and
                    // falls through to the empty result.
                    int parts = (int)GetValueInternal<double>(ValuePartsRangeNamePrefix + name);
                    if (parts > 0)
                    {
                        string[] valueParts = new string[parts];
                        for (int i = 0; i < valueParts.Length; i++)
                        {
                            valueParts[i] = GetValueInternal<string>(string.Format(ValuePartRangeNameTemplate, i, name));
                        }

                        return JoinValue(valueParts);
                    }
                }
                catch
                {
                }
            }

            // A missing sheet, count or part, or a failure to decompress or parse, ends here with
            // an empty <v> element, the same shape SetValue writes.
            return new XElement("v", string.Empty);
        }

        /// <summary>
        /// Drops the one-character prefix SplitValue put on each part, joins the parts in index
        /// order, decompresses the result and parses it back into the element that was stored.
        /// </summary>
        private static XElement JoinValue(string[] parts)
        {
            StringBuilder compressedString = new StringBuilder(parts.Length * MaxStringLen);
            for (int i = 0; i < parts.Length; i++)
            {
                compressedString.Append(parts[i].Substring(1));
            }

            string s = CompressionUtils.Decompress(compressedString.ToString());
            return XElement.Parse(s);
        }

        /// <summary>
        /// Wraps the value in a &lt;v&gt; element; LINQ to XML writes numbers and booleans in XML's
        /// culture-independent form, which GetValue reads back with the invariant culture.
        /// </summary>
        public void SetValue<T>(string name, T value)
        {
            SetValueXml(name, new XElement("v", value));
        }

        // Create a vertical list of values on a hidden worksheet.
        public Range SetValueList(string name, IList<string> values)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if (values == null || values.Count == 0)
            {
                throw new ArgumentNullException("values");
            }

            int columnIndex;

            string rangeName = ValueListRangeNamePrefix + name;

            Worksheet sheet = GetHiddenWorksheet(true);

            // First look for the named range that stores values set to it.
            try
            {
                Range listRange = sheet.get_Range(rangeName);
                columnIndex = listRange.Column;
            }
            // If no named range exists, get the column number for the next list, i.e. the column number for the current list.
            catch
            {
                // With the default of 2, the first list ever created goes into column B.
                columnIndex = GetValue(NextListColumn, MaxValueListColOffset);

                // Check to see if the named range exceeds MaxValueListCount.
                if (columnIndex > (MaxValueListCount + (MaxValueListColOffset - 1)))
                {
                    // Columns 2 through 251 are accepted, so creating a 251st new list throws; a
                    // list name that already exists never reaches this check.
                    throw new Exception("Number of value lists exceeds " + MaxValueListCount + ".");
                }

                // The counter advances only when a new list is created, so rewriting an existing
                // list keeps its column.
                SetValue(NextListColumn, columnIndex + 1);
            }

            object[,] data = new object[values.Count, 1];
            for (int i = 0; i < values.Count; i++)
            {
                data[i, 0] = values[i];
            }

            // Values start at row 1 of the chosen column, one per row, and the filled block is
            // then given the workbook-level list name.
            Range range = FillRange(sheet, 1, columnIndex, data);
            range.Name = rangeName;

            return range;
        }

        /// <summary>
        /// Stores the count first and then each part; the count cell is what GetValueXml and
        /// ValueExist look for. If a value shrinks to fewer parts, older higher-numbered parts stay
        /// on the sheet, but the count stops them from being read.
        /// </summary>
        public void SetValueXml(string name, XElement value)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            IList<string> valueParts = SplitValue(value);
            SetValueInternal(ValuePartsRangeNamePrefix + name, valueParts.Count);

            for (int i = 0; i < valueParts.Count; i++)
            {
                SetValueInternal(string.Format(ValuePartRangeNameTemplate, i, name), valueParts[i]);
            }
        }

        /// <summary>
        /// Reports a value as present only when its part-count name exists on the hidden sheet and
        /// refers to a range; value lists are not checked here.
        /// </summary>
        public bool ValueExist(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            Worksheet sheet = GetHiddenWorksheet(false);
            if (sheet != null)
            {
                try
                {
                    Name n = sheet.Names.Item(ValuePartsRangeNamePrefix + name);
                    if (n != null && n.RefersToRange != null)
                    {
                        return true;
                    }
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// With at least one handler subscribed, each update records whether a chart is active.
        /// ChartActivate fires on a change from false to true and ChartDeactivate on a change from
        /// true to false. Because the state is not recorded while no handler exists, a chart
        /// already active when the first handler subscribes raises ChartActivate on the next
        /// update.
        /// </summary>
        private void OnCommandbarsUpdate()
        {
            if (_chartEventHandlerCount > 0)
            {
                bool wasActivated = _chartActivated;
                _chartActivated = Application.ActiveChart != null;

                if (_chartActivated && !wasActivated)
                {
                    EventHandler handler = _chartActivate;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
                else if (!_chartActivated && wasActivated)
                {
                    EventHandler handler = _chartDeactivate;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the storage sheet of the active workbook, or null when it does not exist and
        /// create is false.
        /// </summary>
        private Worksheet GetHiddenWorksheet(bool create)
        {
            Worksheet hiddenSheet = null;
            try
            {
                hiddenSheet = (Worksheet)Application.Worksheets[HiddenSheetName];
            }
            catch
            {
                if (create)
                {
                    // The active sheet is remembered because adding a worksheet makes the new
                    // sheet active. With no active sheet at all, the first worksheet is activated
                    // afterwards, and an active sheet that is neither a worksheet nor a chart is
                    // not restored.
                    object activeSheet = Application.ActiveSheet;
                    Worksheet fromSheet = activeSheet as Worksheet ?? (activeSheet == null ? (Worksheet)Application.Worksheets[1] : null);
                    Chart fromChart = activeSheet as Chart;

                    hiddenSheet = (Worksheet)Application.Worksheets.Add(Type.Missing, Type.Missing, 1, XlSheetType.xlWorksheet);
                    hiddenSheet.Name = HiddenSheetName;
                    // Very hidden sheets are not listed in Excel's Unhide dialog and can only be
                    // made visible again through code.
                    hiddenSheet.Visible = XlSheetVisibility.xlSheetVeryHidden;

                    if (fromSheet != null)
                    {
                        fromSheet.Activate();
                    }
                    else if (fromChart != null)
                    {
                        fromChart.Activate();
                    }
                }
            }

            return hiddenSheet;
        }

        /// <summary>
        /// Unboxes Value2 directly to T, so T must match the type Excel returns: double for
        /// numbers, string for text. A missing sheet, a missing name or a type mismatch all yield
        /// default(T).
        /// </summary>
        private T GetValueInternal<T>(string rangeName)
        {
            Worksheet sheet = GetHiddenWorksheet(false);
            if (sheet != null)
            {
                try
                {
                    Range range = sheet.get_Range(rangeName);
                    return (T)range.Value2;
                }
                catch
                {
                }
            }

            return default(T);
        }

        private void SetValueInternal<T>(string rangeName, T value)
        {
            Worksheet sheet = GetHiddenWorksheet(true);

            Range valueRange;
            try
            {
                valueRange = sheet.get_Range(rangeName);
            }
            catch
            {
                // For a new name, the cell goes in column A on the row below the last non-empty
                // cell found by scanning up from the bottom. It gets a sheet-qualified name so the
                // name belongs to the hidden sheet.
                int row = ((Range)sheet.Cells[sheet.Rows.Count, 1]).get_End(XlDirection.xlUp).get_Offset(1, 0).Row;
                valueRange = (Range)sheet.Cells[row, 1];
                valueRange.Name = string.Format("'{0}'!", HiddenSheetName) + rangeName;
            }

            valueRange.Value2 = value;
        }

        /// <summary>
        /// Compresses the unformatted XML and cuts it into ceiling(length / MaxValuePartSize)
        /// pieces, each prefixed with "_". A compressed length of 70000 gives 3 parts of 32766,
        /// 32766 and 4468 characters.
        /// </summary>
        private static IList<string> SplitValue(XElement value)
        {
            string compressedString = CompressionUtils.Compress(value.ToString(SaveOptions.DisableFormatting));
            string[] valueParts = new string[(int)Math.Ceiling(compressedString.Length / (double)MaxValuePartSize)];
            int compLeft = compressedString.Length;
            for (int i = 0; i < valueParts.Length; i++)
            {
                int len = Math.Min(compLeft, MaxValuePartSize);
                valueParts[i] = "_" + compressedString.Substring(i * MaxValuePartSize, len);
                compLeft -= len;
            }

            return valueParts;
        }
    }
}
