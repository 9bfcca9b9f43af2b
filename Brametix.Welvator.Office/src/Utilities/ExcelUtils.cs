using Aspose.Cells;
using Brametix.Welvator.Models.Domain;
using Brametix.Welvator.Models.Domain.Constants;
using Brametix.Welvator.Models.Domain.Entities.OfficeUtils;
using Brametix.Welvator.Office.Domain.Excel;
using Brametix.Welvator.Office.Domain.Interfaces;
using Brametix.Global.Factories;
using Brametix.Global.Models.Domain.Constants;
using Brametix.Global.Models.Domain.Entities.Xml;
using Brametix.Global.Utilities;
using Brametix.Global.Utilities.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using LoadOptions = Aspose.Cells.LoadOptions;
using SaveOptions = Aspose.Cells.SaveOptions;

namespace Brametix.Welvator.Office.Utilities
{
    /// <summary>
    /// A class to manipulate an Excel workbook.
    /// http://www.aspose.com/docs/display/cellsnet/Namespace+Aspose.Cells
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/questions/318689/how-to-officially-create-a-strongly-typed-xml-element-of-type-datetime-in-excel
    /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa754576(v=vs.85).aspx
    /// </remarks>
    internal class ExcelUtils : DocumentUtils, IDisposable, IExcelUtils
    {
        /// <summary>
        /// Namespace of the dt type attribute written on each cell.
        /// </summary>
        private const string _datatypesNamespace = "urn:schemas-microsoft-com:datatypes";
        /// <summary>
        /// Namespace of every element built by GetWorksheetAsXDocument.
        /// </summary>
        private const string _msOfficeData1Namespace = "urn:brametix-com:ms-office:data:1";
        private const string InjectFactoryKey = "OfficePI.Excel.IOfficePIInject";
        private const ushort FileTypeNotSupportedErrorNumber = 543;
        /// <summary>
        /// Column limit of the .xls format.
        /// </summary>
        private const int XlsColumnMax = 256;
        /// <summary>
        /// One row below the .xls limit of 65536 rows, which leaves room for the header row the
        /// import writes above the data.
        /// </summary>
        private const int XlsRowMax = 65535;

        #region Private Fields

        /// <summary>
        /// _workbook is null when loading failed or after Dispose. _worksheet is the current sheet,
        /// set by WorksheetName or ImportDataTableIntoWorksheet, and it stays null until then.
        /// </summary>
        private Workbook _workbook;
        private Worksheet _worksheet;

        #endregion

        #region Public Properties

        public Workbook Workbook { get { return _workbook; } }

        #endregion

        #region Public Constructors
        /// <summary>
        /// Constructs an instance of ExcelUtils
        /// </summary>
        /// <param name="documentPath">The path of the Excel document on which to operate.</param>
        public ExcelUtils(string documentPath) : base(documentPath, ExcelUtils.InjectFactoryKey)
        {
            if (string.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidExcelFile(documentPath, true, true))
            {
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid Excel extension.");
            }

            // May be null; see CreateWorkbook.
            _workbook = CreateWorkbook(documentPath, null);
        }

        public ExcelUtils(FileStream fileStream) : base(fileStream.Name, InjectFactoryKey)
        {
            if (Equals(fileStream, null) && fileStream.Length > 0)
            {
                throw new ArgumentException("the workbook stream cannot be null and must have a length greater than 0.");
            }

            _workbook = CreateWorkbook(fileStream.Name, fileStream);
        }
        /// <summary>
        /// Constructs an instance of ExcelUtils
        /// </summary>
        /// <param name="documentPath">The path of the Excel document on which to operate.</param>
        public ExcelUtils(string documentPath, Stream fileStream) : base(documentPath, ExcelUtils.InjectFactoryKey)
        {
            if (Equals(fileStream, null) && fileStream.Length > 0)
            {
                throw new ArgumentException("the workbook stream cannot be null and must have a length greater than 0.");
            }

            if (string.IsNullOrEmpty(documentPath.Trim()) || !OfficeHelper.IsValidExcelFile(documentPath, true, true))
            {
                throw new ArgumentException("the document path cannot be null or empty. The document path must also have a valid Excel extension.");
            }

            _workbook = CreateWorkbook(documentPath, fileStream);
        }
        #endregion

        #region Constructor helpers

        private static Workbook CreateWorkbook(string documentPath, Stream stream)
        {
            if (string.IsNullOrEmpty(documentPath))
            {
                // Assume XLSX if we don't get any other hints about the correct format.
                documentPath = ".xlsx";
            }

            // When a stream is given, the path only supplies this extension, and the data is read
            // from the stream.
            string extension = Path.GetExtension(documentPath);
            // CSV is the only format chosen from the extension; everything else is left to the
            // library's detection. For CSV, numeric conversion is off so fields stay text: "007"
            // keeps its leading zeros instead of becoming 7.
            LoadFormat lf = extension.Equals(".csv", StringComparison.OrdinalIgnoreCase)
                ? LoadFormat.Csv
                : LoadFormat.Auto;
            LoadOptions lo = new LoadOptions(lf)
            {
                ConvertNumericData = lf != LoadFormat.Csv
            };

            try
            {
                if (stream != null)
                {
                    return new Workbook(stream, lo);
                }
                else
                {
                    return new Workbook(documentPath, lo);
                }
            }
            catch (CellsException cex)
            {
                // A load error is logged and becomes a null workbook instead of an exception. A
                // constructor can therefore succeed with no workbook, which is why most members
                // test _workbook first. The log names the path for files and "STREAM" for streams.
                string entryType = "STREAM";
                if (stream == null) { entryType = documentPath; }
                Logger.Current.Write(LogLevel.Error, string.Format("Error Creating Workbook Object from {0}. {1}", entryType, cex.Message));
                return null;
            }
            catch (Exception ex)
            {
                // Among other exceptions, only a library zip read failure is handled this way.
                // Anything else is rethrown with its original stack.
                if (ex.Source == "Aspose.Cells" && ex.Message.Contains("Cannot read that as a ZipFile"))
                {
                    string entryType = "STREAM";
                    if (stream == null) { entryType = documentPath; }
                    Logger.Current.Write(LogLevel.Error, string.Format("Error Creating Workbook Object from {0}. {1}", entryType, ex.Message));
                    return null;
                }
                throw;
            }
        }

        #endregion

        #region Public Methods

        #region Interface IExcelUtils methods

        /// <summary>
        /// Sets/Gets the worksheet name on which to operate.
        /// </summary>
        /// <value>The name of the worksheet.</value>
        /// <exception cref="System.InvalidOperationException">The workbook does not contain the worksheet.</exception>
        public string WorksheetName
        {
            get
            {
                EnsureWorksheet();
                return _worksheet.Name;
            }

            set
            {
                if (_workbook != null)
                {
                    // When the lookup yields null, the earlier selection is already overwritten by
                    // the time the exception is thrown. With no workbook, the previous selection
                    // is kept.
                    _worksheet = _workbook.Worksheets[value];
                }

                if (_worksheet == null)
                {
                    throw new InvalidOperationException(
                        string.Format("The workbook does not contain the worksheet \"{0}\".", value));
                }
            }
        }

        /// <summary>
        /// Gets the culture in effect in the workbook.
        /// </summary>
        /// <value>A CultureInfo object for the current language in the workbook.</value>
        public CultureInfo CurrentCulture
        {
            get
            {
                return _workbook.Settings.CultureInfo;
            }
        }

        /// <summary>
        /// Gets the minimum column index in the specified worksheet.
        /// </summary>
        /// <value>The minimum column index that has data.</value>
        public int MinimumColumnIndex
        {
            get
            {
                EnsureWorksheet();
                return _worksheet.Cells.MinColumn;
            }
        }

        /// <summary>
        /// Gets the maximum column index in the specified worksheet.
        /// </summary>
        /// <value>The maximum column index that has data.</value>
        public int MaximumColumnIndex
        {
            get
            {
                EnsureWorksheet();
                return _worksheet.Cells.MaxDataColumn;
            }
        }

        /// <summary>
        /// Gets the minimum row index in the specified worksheet.
        /// </summary>
        /// <value>The minimum row index that has data.</value>
        public int MinimumRowIndex
        {
            get
            {
                EnsureWorksheet();
                return _worksheet.Cells.MinRow;
            }
        }

        /// <summary>
        /// Gets the maximum row index in the specified worksheet.
        /// </summary>
        /// <value>The maximum row index that has data.</value>
        public int MaximumRowIndex
        {
            get
            {
                EnsureWorksheet();
                return _worksheet.Cells.MaxDataRow;
            }
        }

        /// <summary>
        /// Gets the cell at the specified row and column indices.
        /// </summary>
        /// <param name="rowIndex">The row index to examine.</param>
        /// <param name="columnIndex">The column index to examine.</param>
        /// <returns>The ExcelCell at the specified indices.</returns>
        public ExcelCell GetCell(int rowIndex, int columnIndex)
        {
            EnsureWorksheet();

            EnsureRange(rowIndex, columnIndex);
            return new ExcelCell(_worksheet.Cells[rowIndex, columnIndex]);
        }

        /// <summary>
        /// Retrieves a range of one or more cells.
        /// </summary>
        /// <param name="rowIndex">The starting row index to examine.</param>
        /// <param name="columnIndex">The starting column index to examine.</param>
        /// <param name="numberRows">The number of rows to return.</param>
        /// <param name="numberColumns">The number of columns to return.</param>
        /// <returns>
        /// A single or multi-dimensional array of objects indicating the cell contents.
        /// </returns>
        public object[,] GetArray(int rowIndex, int columnIndex, int numberRows, int numberColumns)
        {
            EnsureWorksheet();

            EnsureRange(rowIndex, columnIndex);
            // Checking both corners keeps the whole block inside the data extent: 3 rows from row
            // 5 need row 7 to be in range. A count of 0 puts the end corner before the start,
            // which fails whenever the start is on the minimum index.
            EnsureRange(rowIndex + numberRows - 1, columnIndex + numberColumns - 1);
            return _worksheet.Cells.ExportArray(rowIndex, columnIndex, numberRows, numberColumns);
        }

        public double GetSmartExcelVersion(string worksheetName)
        {
            // -1 means the sheet is missing or its name and headers match no known layout.
            double smartExcelVersion = -1;

            string ELVABEX_Metadata = "ELVABEX_Metadata";
            string ELVABEX_MetricTransfer = "ELVABEX_MetricTransfer";
            string ELVABEX_RT = "ELVABEX_RT_";

            Worksheet worksheet = null;

            // Presence is checked ignoring case before the lookup.
            worksheet = (IsWorksheetPresent(worksheetName)) ? this.Workbook.Worksheets[worksheetName] : null;
            if (Equals(worksheet, null))
                return smartExcelVersion;

            // Any sheet whose name starts with ELVABEX_RT_, in any case, is version 1.
            if (worksheet.Name.StartsWith(ELVABEX_RT, StringComparison.OrdinalIgnoreCase))
                smartExcelVersion = 1;

            // These name tests are exact and case-sensitive on the stored sheet name, while the
            // lookup above ignores case. A sheet stored as "elvabex_metadata" is found, but it gets no
            // version.
            if (worksheet.Name == ELVABEX_MetricTransfer)
            {
                //Worksheet ELVABEX_MetricTransfer was added at SE version 7.2 (based on MES version)
                //To keep backward compatibility, assume version 6.0 until determine differently
                string[] Headers = { "Metric System Name", "Metric Display Name", "Current Value String", "Current Value Number", "Current Value Date", "Data Type", "List Values", "Publish will use New Value", "New Value" };
                int i = 0;
                // i stops at the first column whose trimmed, upper-cased text differs from the
                // expected header, so it counts matches from column 0 onward only.
                for (; i < Headers.Length && worksheet.Cells[0, i].StringValue.Trim().ToUpper() == Headers[i].ToUpper(); i++)
                { } //header names will determine excel versions

                // Only the leading headers that matched are counted in i. All nine matching gives
                // 1. If only the first matched, and columns 1 and 2 read "New Value" then "Publish
                // will use New Value", the sheet is 7.1. If only column 1 reads "New Value", it is
                // 6. The 7.1 test must stay before the 6 test, because every 7.1 sheet also passes
                // the 6 test. Anything else leaves -1.
                smartExcelVersion = (i == Headers.Length) ? 1 :
                                    (i == 1 && worksheet.Cells[0, i].StringValue.Trim().ToUpper() == "New Value".ToUpper() && worksheet.Cells[0, i + 1].StringValue.Trim().ToUpper() == "Publish will use New Value".ToUpper()) ? 7.1 :
                                    (i == 1 && worksheet.Cells[0, i].StringValue.Trim().ToUpper() == "New Value".ToUpper()) ? 6 : smartExcelVersion;
            }

            if (worksheet.Name == ELVABEX_Metadata)
            {
                string[] Headers = { "Name", "Current Value String", "Current Value Number", "Current Value Date", "Publish will use New Value", "New Value" };
                int i = 0;
                for (; i < Headers.Length && worksheet.Cells[0, i].StringValue.Trim().ToUpper() == Headers[i].ToUpper(); i++)
                { } //header names will determine excel versions

                // All six headers matching gives 8. Four or five leading matches give 6. For
                // example, "Name" and the three "Current Value" headers followed by anything other
                // than "Publish will use New Value" stops at i = 4. Three or fewer matches leave
                // -1.
                smartExcelVersion = (i == Headers.Length) ? 8 : (i > 3) ? 6 : smartExcelVersion;  // "Publish will use New Value", and "New Value" will determine the version.
            }

            return smartExcelVersion;
        }


        /// <summary>
        /// Gets the custom property from the document.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>An object for the custom property.</returns>
        public object GetCustomProperty(string propertyName)
        {
            object retval = null;

            // With no workbook, null is returned without validating propertyName.
            if (_workbook != null)
            {
                if (string.IsNullOrEmpty(propertyName))
                {
                    throw new ArgumentNullException("propertyName");
                }

                // A name with no property gives null.
                Aspose.Cells.Properties.DocumentProperty property = _workbook.CustomDocumentProperties[propertyName];

                if (property != null)
                {
                    retval = property.Value;
                }
            }

            return retval;
        }

        public object GetCustomProperty(string filePath, string propertyName)
        {
            object retval = null;

            // Null when there is no workbook or no property of that name.
            if ((_workbook != null) && (_workbook.CustomDocumentProperties[propertyName] != null))
            {
                retval = _workbook.CustomDocumentProperties[propertyName].Value;
            }

            return retval;
        }

        private string GetCellValue(Worksheet worksheet, int row, int col)
        {
            // An empty cell exports as null and becomes an empty string. Other values use ToString
            // with the current culture, unlike the fixed formatting in GetWorksheetAsXDocument.
            object[,] array = worksheet.Cells.ExportArray(row, col, 1, 1);

            object cellValue = array[0, 0];

            if (cellValue == null)
            {
                return string.Empty;
            }

            return cellValue.ToString();
        }

        public XDocument GetWorksheetAsXDocument(string sheetName)
        {
            if (_workbook != null)
            {
                // Find the worksheet.
                Worksheet worksheet = _workbook.Worksheets[sheetName];

                if (worksheet != null)
                {
                    // Get the worksheet dimensions.
                    int minRow = worksheet.Cells.MinRow;
                    int maxRow = worksheet.Cells.MaxDataRow;
                    int minCol = worksheet.Cells.MinColumn;
                    int maxCol = worksheet.Cells.MaxDataColumn;

                    // Is this an SMS raw database worksheet?
                    bool elvabexRawDb = sheetName.StartsWith(Matrices.WorksheetPrefix, StringComparison.OrdinalIgnoreCase);

                    // The publish location data is added on a second row, so the parsing code expects this data
                    // to begin at column 0 and have a width that is twice the maximum position field name.
                    // There shouldn't be any data that needs to be omitted before the fields, in any case.
                    // Also, some mechanism to determine actual header row would probably be required.
                    int firstRow = (elvabexRawDb) ? 0 : minRow;
                    // MaxDataRow is -1 on a sheet with no data, which gives 0 rows. With data in
                    // rows 2 to 10, a normal sheet exports 9 rows starting at row 2, while a raw
                    // database sheet exports 11 rows starting at row 0.
                    int rowRange = (maxRow >= 0) ? maxRow - firstRow + 1 : 0;
                    int firstCol = (elvabexRawDb) ? 0 : minCol;
                    int colRange = (maxCol >= 0) ? maxCol - firstCol + 1 : 0;

                    // Namespaces and attributes.
                    XNamespace msOffice = _msOfficeData1Namespace;
                    XNamespace dt = _datatypesNamespace;

                    // Root node.
                    XName tagName = msOffice + "worksheet";
                    // rows and cols give the exported extent, which is also the number of row and
                    // cell elements written.
                    XElement worksheetElement =
                        new XElement(
                                    tagName,
                                    new XAttribute(XName.Get("name"), sheetName),
                                    new XAttribute(XName.Get("rows"), rowRange.ToString()),
                                    new XAttribute(XName.Get("cols"), colRange.ToString()));

                    tagName = msOffice + "workbook";
                    XNamespace save = XNamespace.Xmlns;
                    // The xmlns:dt declaration on the root lets each cell's dt attribute be
                    // written with the dt prefix. sheets is always 1 because only the requested
                    // worksheet is exported.
                    XElement root = new XElement(tagName, new XAttribute(save + "dt", dt.NamespaceName), new XAttribute(XName.Get("sheets"), "1"), worksheetElement);

                    // Content rows.
                    for (int sourceRowIndex = 0; sourceRowIndex < rowRange; sourceRowIndex++)
                    {
                        // r is the offset from firstRow, not the sheet row. In the example above,
                        // sheet row 2 of a normal sheet is written as r="0".
                        XElement rowElement =
                            new XElement(
                                    msOffice + "row",
                                    new XAttribute(XName.Get("r"), sourceRowIndex.ToString()));

                        worksheetElement.Add(rowElement);

                        // Get the current row.
                        object[,] rowData = worksheet.Cells.ExportArray(
                            sourceRowIndex + firstRow,
                            firstCol,
                            1,
                            colRange);

                        // Content cells.
                        for (int colIndex = 0; colIndex < colRange; colIndex++)
                        {
                            object cellValue = rowData[0, colIndex];

                            bool isEmptyCell = cellValue == null;
                            // An empty cell is typed as object, which GetDataTypeString maps to
                            // "unknown".
                            Type dataType = !isEmptyCell ? cellValue.GetType() : typeof(object);

                            string cellString = !isEmptyCell ? cellValue.ToString() : string.Empty;
                            // Dates keep only the day, so any time part is dropped. Numbers use
                            // the English culture, so the separator is always a point with no
                            // grouping. Up to 14 decimals are kept and trailing zeros are removed:
                            // 2.0 becomes "2" and 3.14159 stays "3.14159". Other types use
                            // ToString with the current culture.
                            if (dataType == typeof(DateTime))
                            {
                                cellString = ((DateTime)cellValue).ToString("yyyy-MM-dd");
                            }
                            else if (dataType == typeof(double))
                            {
                                cellString = ((double)cellValue).ToString(
                                    "0.##############",
                                    Cultures.EnglishCulture);
                            }
                            else if (dataType == typeof(decimal))
                            {
                                cellString = ((decimal)cellValue).ToString(
                                    "0.##############",
                                    Cultures.EnglishCulture);
                            }

                            // c is likewise the offset from firstCol.
                            XElement cellElement =
                                new XElement(
                                        msOffice + "cell",
                                        new XAttribute(XName.Get("c"), colIndex.ToString())
                                        );

                            // Excel wants there to be a single xmlns="" namespace value
                            // if it isn't present on the rows. We have to put an empty DataTypeAttribute
                            // onto the empty cells.

                            // Handle Raw database format.
                            if (!isEmptyCell || (elvabexRawDb && sourceRowIndex >= Matrices.WorksheetDataRowIndex))
                            {
                                cellElement.Add(
                                                new XAttribute(dt + "dt", GetDataTypeString(dataType)),
                                                 cellString
                                            );

                                // GetCellValue takes sheet coordinates, but sourceRowIndex and
                                // colIndex are offsets from firstRow and firstCol. The two agree
                                // here only because raw database sheets are exported from row 0,
                                // column 0.
                                if (elvabexRawDb && sourceRowIndex == Matrices.WorksheetSystemNameRowIndex)
                                {
                                    string metricSystemName = GetCellValue(worksheet, sourceRowIndex, colIndex);
                                    cellElement.Add(new XAttribute(ElvabexXmlDocument.MatrixMetricSystemName, metricSystemName));
                                }
                            }

                            rowElement.Add(cellElement);
                        }
                    }

                    XDocument document = new XDocument(root);
                    return document;
                }
            }

            // Null when there is no workbook or no sheet of that name.
            return null;
        }

        /// <summary>
        /// Retrieves a collection of worksheet names.
        /// </summary>
        /// <param name="excludeHiddenWorksheets">Boolean which represents if hidden worksheets should be excluded from the returned list of worksheet names set to default to false.</param>
        /// <returns>
        /// An enumeration of the worksheet names.
        /// </returns>
        public IList<string> GetWorksheetNames(bool excludeHiddenWorksheets = false)
        {
            IList<string> worksheets = new List<string>();

            if (_workbook != null)
            {
                // Iterate through each worksheet.
                foreach (Worksheet worksheet in _workbook.Worksheets)
                {
                    // Names are returned upper-cased, so they may differ from the stored names.
                    // Callers compare them ignoring case.
                    string worksheetName = worksheet.Name.ToUpperInvariant();
                    // With exclusion on, any sheet that is not Visible is left out, whatever its
                    // other visibility.
                    var isWorksheetHidden = excludeHiddenWorksheets && !(worksheet.VisibilityType == VisibilityType.Visible);

                    if (!excludeHiddenWorksheets || !isWorksheetHidden)
                    {
                        worksheets.Add(worksheetName);
                    }
                }
            }

            return worksheets;
        }

        /// <summary>
        /// Imports the specified DataTable into the worksheet.
        /// </summary>
        /// <param name="sheetName">The name of the worksheet into which to import the data.</param>
        /// <param name="dataTable">The table to import.</param>
        public void ImportDataTableIntoWorksheet(string sheetName, DataTable dataTable)
        {
            // A null workbook, a null or empty table, or a missing sheet makes this a no-op.
            // Otherwise the sheet also becomes the current worksheet used by WorksheetName and the
            // cell accessors.
            if ((_workbook != null) && (dataTable != null) && (dataTable.Rows.Count > 0))
            {
                if (_workbook.Worksheets[sheetName] != null) // Existing worksheet represented by SheetName
                {
                    _worksheet = _workbook.Worksheets[sheetName];

                    int numDatacols = dataTable.Columns.Count;
                    int numDataRows = dataTable.Rows.Count;

                    // Only a workbook loaded in the 97-2003 format is truncated. Other formats
                    // import the full table.
                    if (_workbook.FileFormat == FileFormatType.Excel97To2003) // limit check only applies to .xls format.
                    {
                        bool colCheck = numDatacols > XlsColumnMax;
                        bool rowCheck = numDataRows > XlsRowMax;

                        // Columns and rows are removed from the end backwards so the remaining
                        // indices do not shift. A table with 300 columns loses indices 299 down to
                        // 256 and keeps 256.
                        if (colCheck)
                            for (int c = numDatacols - 1; c >= XlsColumnMax; c--)
                                dataTable.Columns.RemoveAt(c);

                        if (rowCheck)
                            for (int r = numDataRows - 1; r >= XlsRowMax; r--)
                                dataTable.Rows.RemoveAt(r);

                        string limitMssg = ((colCheck && rowCheck) ?
                                            "The number of columns has surpassed 256, and the number of rows has surpassed 65536." :
                                            (rowCheck ? "The number of rows has surpassed 65536." :
                                            (colCheck ? "The number of columns has surpassed 256." : null)));

                        if (!string.IsNullOrEmpty(limitMssg))
                        {
                            // The notice overwrites the last kept data row. The text goes in
                            // column 0 and the other columns are blanked, so a truncated sheet
                            // holds one data row fewer than the limit.
                            int lastRow = dataTable.Rows.Count - 1;
                            dataTable.Rows[lastRow][0] = limitMssg;
                            for (int i = 1; i < dataTable.Columns.Count; i++)
                                dataTable.Rows[lastRow][i] = string.Empty;
                        }
                    }

                    // The table's column names are written as a header row at A1, and the data
                    // starts on the row below. No rows are inserted, so existing cells there are
                    // overwritten.
                    _worksheet.Cells.ImportDataTable(dataTable, true, 0, 0, dataTable.Rows.Count, dataTable.Columns.Count, false);
                }
            }
        }

        /// <summary>
        /// Determines whether the specified worksheet is present.
        /// </summary>
        /// <param name="worksheetName">Name of the worksheet to find (case insensitive).</param>
        /// <returns>True if present false otherwise.</returns>
        public bool IsWorksheetPresent(string worksheetName)
        {
            // Returns false when there is no workbook, since the name list is then empty.
            bool isPresent = false;

            // Retrieve the collection of worksheet names.
            IList<string> worksheetNames = GetWorksheetNames();

            // Enumerate though the worksheets to find a match.
            foreach (string name in worksheetNames)
            {
                // Ignoring case is needed here because the listed names are upper-cased.
                if (name.Equals(worksheetName, StringComparison.InvariantCultureIgnoreCase))
                {
                    isPresent = true;
                    break;
                }
            }

            return isPresent;
        }

        /// <summary>
        /// Determines whether the specified worksheet with prefix is present.
        /// </summary>
        /// <param name="worksheetNamePrefix">prefix of the worksheetName to find (case insensitive).</param>
        /// <returns>True if present false otherwise.</returns>
        public bool IsWorksheetPrefixPresent(string worksheetNamePrefix)
        {
            bool isPresent = false;

            // Retrieve the collection of worksheet names.
            IList<string> worksheetNames = GetWorksheetNames();

            // Enumerate though the worksheet names to find a match.
            foreach (string name in worksheetNames)
            {
                // An empty prefix matches every name, so this returns true whenever the workbook
                // has any sheet.
                if (name.StartsWith(worksheetNamePrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    isPresent = true;
                    break;
                }
            }

            return isPresent;
        }

        /// <summary>
        /// Sets the custom document property to the specified value.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The value to set the property to.</param>
        public void SetCustomProperty(string propertyName, object propertyValue)
        {
            if (_workbook != null)
            {
                Aspose.Cells.Properties.DocumentProperty property = _workbook.CustomDocumentProperties[propertyName];

                if (property != null)
                {
                    property.Value = propertyValue;
                }
                else
                {
                    // A new property is created only for bool, DateTime, double, int and string
                    // values. Any other value, including null or a decimal, is silently skipped.
                    // An existing property is assigned the value without this type check.
                    if (propertyValue is bool)
                    {
                        _workbook.CustomDocumentProperties.Add(propertyName, (bool)propertyValue);
                    }
                    else if (propertyValue is DateTime)
                    {
                        _workbook.CustomDocumentProperties.Add(propertyName, (DateTime)propertyValue);
                    }
                    else if (propertyValue is double)
                    {
                        _workbook.CustomDocumentProperties.Add(propertyName, (double)propertyValue);
                    }
                    else if (propertyValue is int)
                    {
                        _workbook.CustomDocumentProperties.Add(propertyName, (int)propertyValue);
                    }
                    else if (propertyValue is string)
                    {
                        _workbook.CustomDocumentProperties.Add(propertyName, (string)propertyValue);
                    }
                }
            }
        }

        /// <summary>
        /// Sets multiple custom document properties.
        /// </summary>
        /// <param name="customProperties">All of the custom document properties and associated values to apply.</param>
        /// <remarks>
        /// The objects that are valid to be used within the instance of a Dictionary as follows:
        /// - bool
        /// - DateTime
        /// - double
        /// - int
        /// - string
        /// Any value that fails to be set, for whatever reason, is skipped during processing.
        /// </remarks>
        public void SetCustomProperties(Dictionary<string, object> customProperties)
        {
            // customProperties must not be null. Each entry goes through SetCustomProperty, so
            // unsupported new values are skipped as described there.
            foreach (KeyValuePair<string, object> customProperty in customProperties)
            {
                SetCustomProperty(customProperty.Key, customProperty.Value);
            }
        }

        /// <summary>
        /// Retrieves the worksheet as a DataTable.
        /// </summary>
        /// <param name="worksheetName">Indicates the worksheet to retrieve.</param>
        /// <returns>
        /// A DataTable representing the specified worksheet of the current document.
        /// Note when exporting the data from Aspose that all of the text position has been corrected to be at the left.
        /// </returns>
        public DataTable GetWorksheet(string worksheetName)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet == null)
                {
                    return null;
                }
                int maxRows = worksheet.Cells.MaxDataRow;
                int maxColumns = worksheet.Cells.MaxDataColumn;

                // Exports from A1 whatever MinRow is, so leading blank rows and columns are
                // included. MaxDataRow is -1 on an empty sheet, which gives 0 rows. Every value is
                // exported as a string.
                DataTable dtData = worksheet.Cells.ExportDataTable(0, 0, maxRows + 1, maxColumns + 1, new ExportTableOptions { ExportAsString = true });

                return dtData;
            }

            return null;
        }

        /// <summary>
        /// Renames the worksheet.
        /// </summary>
        /// <param name="oldName">The old name of the worksheet.</param>
        /// <param name="newName">The new name to assign to the worksheet.</param>
        public void RenameWorksheet(string oldName, string newName)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[oldName];

                if (worksheet != null)
                {
                    // A missing sheet is ignored.
                    worksheet.Name = newName;
                }
            }
        }

        /// <summary>
        /// Saves the wirkbook.
        /// </summary>
        public void Save()
        {
            if (_workbook != null)
            {
                // The save format comes from the path's extension, and an unsupported extension
                // throws before anything is written.
                SaveOptions oSaveOpts = CreateSaveOptions(_documentPath);

                // Set before saving so that formulas are recalculated when the file is opened.
                _workbook.Settings.ReCalculateOnOpen = true;
                _workbook.Save(_documentPath, oSaveOpts);

                // Runs only after the file has been written.
                AsposePIInject();
            }
        }

        /// <summary>
        /// Saves the workbook to the specified file name.
        /// </summary>
        /// <param name="filePath">The path of the file to create.</param>
        public void SaveAs(string filePath)
        {
            if (_workbook != null)
            {
                // Same format rule as Save, but taken from the target path.
                SaveOptions oSaveOpts = CreateSaveOptions(filePath);

                _workbook.Settings.ReCalculateOnOpen = true;
                _workbook.Save(filePath, oSaveOpts);
                _documentPath = filePath;

                AsposePIInject();
            }
        }

        /// <summary>
        /// Determines whether the specified cell represents an empty cell.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="cell">The cell to examine.</param>
        /// <returns>
        /// True if the cell is empty false otherwise.
        /// </returns>
        public bool IsEmptyCell(string worksheetName, string cell)
        {
            bool retVal = false;

            if (IsWorksheetPresent(worksheetName))
            {
                Worksheet ws = _workbook.Worksheets[worksheetName];
                // A missing sheet gives false, so false means only that the cell is not known to
                // be empty.
                retVal = ws.Cells[cell].Type == CellValueType.IsNull;
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether the specified cell represents an empty cell.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="row">The row of the cell to check.</param>
        /// <param name="col">The column of the cell to check.</param>
        /// <returns>
        /// True if the cell is empty false otherwise.
        /// </returns>
        public bool IsEmptyCell(string worksheetName, int row, int col)
        {
            bool retVal = false;

            if (IsWorksheetPresent(worksheetName))
            {
                Worksheet ws = _workbook.Worksheets[worksheetName];
                retVal = ws.Cells[row, col].Type == CellValueType.IsNull;
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether the values of two cells are the same.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="Cell1">The first cell to compare.</param>
        /// <param name="Cell2">The second cell to compare.</param>
        /// <returns>
        /// True if the cells are the same false otherwise.
        /// </returns>
        public bool AreCellsEqual(string worksheetName, string Cell1, string Cell2)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    // Both the value and the value type must match, so the number 1 and the text
                    // "1" differ. Two empty cells compare equal. A missing sheet gives false.
                    return Equals(worksheet.Cells[Cell1].Value, worksheet.Cells[Cell2].Value) && worksheet.Cells[Cell1].Type.Equals(worksheet.Cells[Cell2].Type);
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the values of two cells are the same.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="rowCell1">The row for cell 1.</param>
        /// <param name="colCell1">The column for cell 1.</param>
        /// <param name="rowCell2">The row for cell 2.</param>
        /// <param name="colCell2">The column for cell 2.</param>
        /// <returns>
        /// True if the cells are the same false otherwise.
        /// </returns>
        public bool AreCellsEqual(string worksheetName, int rowCell1, int colCell1, int rowCell2, int colCell2)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    return Equals(worksheet.Cells[rowCell1, colCell1].Value, worksheet.Cells[rowCell2, colCell2].Value) && worksheet.Cells[rowCell1, colCell1].Type.Equals(worksheet.Cells[rowCell2, colCell2].Type);
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes the row from the worksheet.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="row">The row of the worksheet to delete.</param>
        public void DeleteRow(string worksheetName, int row)
        {
            if (IsWorksheetPresent(worksheetName))
            {
                Worksheet ws = _workbook.Worksheets[worksheetName];
                // A missing sheet is ignored. row is zero-based, and the rows below move up by
                // one.
                ws.Cells.DeleteRow(row);
            }
        }

        /// <summary>
        /// Clear a range from the worksheet from the cells specified.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="startCell">The name of the starting cell of the range.</param>
        /// <param name="endCell">The name of the ending cell of the range.</param>
        public void ClearRange(string worksheetName, string startCell, string endCell)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    int firstCol = worksheet.Cells[startCell].Column;
                    int firstRow = worksheet.Cells[startCell].Row;
                    int lastCol = worksheet.Cells[endCell].Column;
                    int lastRow = worksheet.Cells[endCell].Row;

                    // The names are resolved to indices because ClearRange takes start row, start
                    // column, end row and end column, with both ends inclusive.
                    worksheet.Cells.ClearRange(firstRow, firstCol, lastRow, lastCol);
                }
            }
        }

        /// <summary>
        /// Merge a range from the worksheet from the cells specified.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="startCell">The name of the first cell in the merge area.</param>
        /// <param name="endCell">The name of the last cell in the merge area.</param>
        public void MergeRange(string worksheetName, string startCell, string endCell)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    var cells = worksheet.Cells;
                    var mergedRange = cells.CreateRange(startCell, endCell);
                    mergedRange.Merge();
                }
            }
        }

        /// <summary>
        /// Merge a range from the worksheet from the cells specified.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="rowStartCell">The name of the first cell in the row being merged.</param>
        /// <param name="colStartCell">The number of the first cell in the column being merged.</param>
        /// <param name="rowEndCell">The name of the last cell in the row being merged.</param>
        /// <param name="colEndCell">The number of the last cell in the tcolumn being merged.</param>
        public void MergeRange(string worksheetName, int rowStartCell, int colStartCell, int rowEndCell, int colEndCell)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    // Both ends are inclusive: rows 2 to 4 give 3 rows.
                    int numRows = rowEndCell - rowStartCell + 1;
                    int numCols = colEndCell - colStartCell + 1;
                    Cells cells = worksheet.Cells;
                    Range mergedRange = cells.CreateRange(rowStartCell, colStartCell, numRows, numCols);
                    mergedRange.Merge();
                }
            }
        }

        /// <summary>
        /// Place a style to a range from the worksheet from the cells specified.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="startCell">The name of the starting cell of the range.</param>
        /// <param name="endCell">The name of the ending cell of the range.</param>
        /// <param name="docStyle">The <see cref="DocumentStyle"/> to apply.</param>
        public void SetRangeStyle(string worksheetName, string startCell, string endCell, DocumentStyle docStyle)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    StyleFlag flag = new StyleFlag();
                    // All makes every attribute of cellStyle apply, including those left at their
                    // defaults. Other formatting already on the range, such as number format or
                    // borders, is therefore replaced.
                    flag.All = true;
                    Style cellStyle = new Style();
                    cellStyle.ForegroundColor = docStyle.FillColor;
                    cellStyle.Pattern = (BackgroundType)docStyle.FillPattern;
                    cellStyle.Font.Color = docStyle.Color;
                    var cells = worksheet.Cells;
                    var styledRange = cells.CreateRange(startCell, endCell);
                    styledRange.ApplyStyle(cellStyle, flag);
                }
            }
        }

        /// <summary>
        /// Place a style to a range from the worksheet from the cells specified.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="rowStartCell">The name of the first cell in the row to merge.</param>
        /// <param name="colStartCell">The number of the first cell in the column to merge.</param>
        /// <param name="rowEndCell">The name of the last cell in the row to merge.</param>
        /// <param name="colEndCell">The number of the last cell in the column to merge.</param>
        /// <param name="docStyle">The <see cref="DocumentStyle"/> to apply.</param>
        public void SetRangeStyle(string worksheetName, int rowStartCell, int colStartCell, int rowEndCell, int colEndCell, DocumentStyle docStyle)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    StyleFlag flag = new StyleFlag();
                    flag.All = true;
                    Style cellStyle = new Style();
                    cellStyle.ForegroundColor = docStyle.FillColor;
                    cellStyle.Pattern = (BackgroundType)docStyle.FillPattern;
                    cellStyle.Font.Color = docStyle.Color;
                    // Both ends are inclusive, as in MergeRange.
                    int numRows = rowEndCell - rowStartCell + 1;
                    int numCols = colEndCell - colStartCell + 1;
                    Cells cells = worksheet.Cells;
                    Range styledRange = cells.CreateRange(rowStartCell, colStartCell, numRows, numCols);
                    styledRange.ApplyStyle(cellStyle, flag);
                }
            }
        }

        /// <summary>
        /// Sets the filter for the worksheet.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="startCell">The name of the first cell of the range to filter.</param>
        /// <param name="endCell">The name of the last cell of the range to filter.</param>
        public void SetFilter(string worksheetName, string startCell, string endCell)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];
                if (worksheet != null)
                {
                    // startCell and endCell are A1-style names: "A1" and "D10" give "A1:D10".
                    worksheet.AutoFilter.Range = startCell + ":" + endCell;
                }
            }
        }

        /// <summary>
        /// Sets the filter for the worksheet.
        /// </summary>
        /// <param name="worksheetName">The name of the worksheet to examine.</param>
        /// <param name="rowStartCell">The name of the first row of the range to filter.</param>
        /// <param name="colStartCell">The number of the first column of the range to filter.</param>
        /// <param name="rowEndCell">The name of the last row of the range to filter.</param>
        /// <param name="colEndCell">The number of the last column of the range to filter.</param>
        public void SetFilter(string worksheetName, int rowStartCell, int colStartCell, int rowEndCell, int colEndCell)
        {
            if (_workbook != null)
            {
                Worksheet worksheet = _workbook.Worksheets[worksheetName];

                if (worksheet != null)
                {
                    Cell startCell = worksheet.Cells[rowStartCell, colStartCell];
                    Cell endCell = worksheet.Cells[rowEndCell, colEndCell];

                    // Indices are zero-based: (0, 0) to (9, 3) gives "A1:D10".
                    worksheet.AutoFilter.Range = startCell.Name + ":" + endCell.Name;
                }
            }
        }

        #endregion Interface IExcelUtils methods

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns save options matching the format of the given file's extension.
        /// </summary>
        private SaveOptions CreateSaveOptions(string filePath)
        {
            SaveFormat format = GetSaveFormatFromFile(filePath);
            switch (format)
            {
                case SaveFormat.Excel97To2003:
                    return new XlsSaveOptions();
                case SaveFormat.Csv:
                    return new TxtSaveOptions(SaveFormat.Csv);
                case SaveFormat.Pdf:
                    return new PdfSaveOptions();
                default:
                    OoxmlSaveOptions ooxmlOpts = new OoxmlSaveOptions(format);
                    ooxmlOpts.ExportCellName = true;
                    return ooxmlOpts;
            }
        }

        /// <summary>
        /// Returns the appropriate SaveFormat for the given file's extension, assuming it is of a supported format.
        /// </summary>
        private SaveFormat GetSaveFormatFromFile(string filePath)
        {
            // Lower-cased so extensions match in any case. .xlt is written in the 97-2003 binary
            // format. No extension, or any other one, throws error 543.
            string extension = Path.GetExtension(filePath).ToLowerInvariant();

            switch (extension)
            {
                case ".xls":
                case ".xlt":
                    return SaveFormat.Excel97To2003;
                case ".xlsx":
                    return SaveFormat.Xlsx;
                case ".xltx":
                    return SaveFormat.Xltx;
                case ".xltm":
                    return SaveFormat.Xltm;
                case ".xlsm":
                    return SaveFormat.Xlsm;
                case ".xlsb":
                    return SaveFormat.Xlsb;
                case ".csv":
                    return SaveFormat.Csv;
                case ".pdf":
                    return SaveFormat.Pdf;

                default:
                    throw new Global.Utilities.Exceptions.LocalizableException(FileTypeNotSupportedErrorNumber,
                        string.Format("File extension '{0}' is not a supported Excel format.", extension));
            }
        }

        /// <summary>
        /// Gets the string representation of the specified type.
        /// </summary>
        /// <param name="type">The Object Type.</param>
        /// <returns></returns>
        private string GetDataTypeString(Type type)
        {
            // int and decimal map to "number", as double does. Any other type, including object
            // for an empty cell, gives "unknown".
            if (type == typeof(string))
            {
                return "string";
            }
            else if (type == typeof(double) || type == typeof(int) || type == typeof(decimal))
            {
                return "number";
            }
            else if (type == typeof(DateTime))
            {
                return "date";
            }
            else if (type == typeof(bool))
            {
                return "boolean";
            }

            return "unknown";
        }

        /// <summary>
        /// Ensures that a worksheet is properly set prior to calling things that require it.
        /// </summary>
        /// <exception cref="InvalidOperationException">The worksheet has not been set.</exception>
        private void EnsureWorksheet()
        {
            // Every member that reads the current sheet goes through here. They all throw until
            // WorksheetName has been set or an import has selected a sheet.
            if (_worksheet == null)
            {
                throw new InvalidOperationException("The worksheet name has not been set.");
            }
        }

        /// <summary>
        /// Ensures the specified indices are within range.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="columnIndex">Index of the column.</param>
        /// <exception cref="ArgumentOutOfRangeException">'rowIndex' - Out of range of worksheet data.
        /// or
        /// 'columnIndex' - Out of range of worksheet data.</exception>
        private void EnsureRange(int rowIndex, int columnIndex)
        {
            // The bounds are the sheet's data extent, not the format's limits, so a cell past the
            // last one holding data is rejected. On a sheet with no data the maximum indices are
            // -1, so every index fails.
            if (rowIndex < MinimumRowIndex || rowIndex > MaximumRowIndex)
            {
                throw new ArgumentOutOfRangeException("rowIndex", "Out of range of worksheet data.");
            }

            if (columnIndex < MinimumColumnIndex || columnIndex > MaximumColumnIndex)
            {
                throw new ArgumentOutOfRangeException("columnIndex", "Out of range of worksheet data.");
            }
        }
        #endregion

        #region IDisposable Implementation
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free managed resources.
                _worksheet = null;
                // Only references are dropped. Nothing here closes the stream passed to a
                // constructor, which stays the caller's to close. Afterwards most members behave
                // as if loading had failed.
                _workbook = null;
            }
        }

        /// <summary>
        /// Destructor for ExcelUtils object.
        /// </summary>
        ~ExcelUtils()
        {
            // With disposing false nothing is released, since the class holds only managed
            // references.
            Dispose(false);
        }
        #endregion
    }
}
