// Stand-in for Aspose.Cells: the types and members 007's ExcelUtils and ExcelCell call. The licence
// always refuses (see Licensing.cs), so a Workbook is never made and everything reached through
// one refuses too.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Aspose.Cells
{
    /// <summary>
    /// Imitates the Aspose.Cells classes only as shapes to compile against. License.SetLicense
    /// hands off to Licensing.SetLicense, and every member that would load, read or save workbook
    /// content throws the InvalidOperationException built by Licensing.NotLicensed. The library
    /// would do the real work at those points. The option, style and enum types are plain holders
    /// that do nothing.
    /// </summary>
    public class License
    {
        public void SetLicense(string licenseName) => Licensing.SetLicense("Aspose.Cells", licenseName);
    }

    public class Workbook
    {
        public Workbook(string file, LoadOptions loadOptions) => throw Licensing.NotLicensed("Aspose.Cells");

        public Workbook(Stream stream, LoadOptions loadOptions) => throw Licensing.NotLicensed("Aspose.Cells");

        public WorksheetCollection Worksheets => throw Licensing.NotLicensed("Aspose.Cells");

        public WorkbookSettings Settings => throw Licensing.NotLicensed("Aspose.Cells");

        public Properties.CustomDocumentPropertyCollection CustomDocumentProperties => throw Licensing.NotLicensed("Aspose.Cells");

        public FileFormatType FileFormat => throw Licensing.NotLicensed("Aspose.Cells");

        public void Save(string fileName, SaveOptions saveOptions) => throw Licensing.NotLicensed("Aspose.Cells");
    }

    public class WorkbookSettings
    {
        public CultureInfo CultureInfo => throw Licensing.NotLicensed("Aspose.Cells");

        public bool ReCalculateOnOpen { get => throw Licensing.NotLicensed("Aspose.Cells"); set => throw Licensing.NotLicensed("Aspose.Cells"); }
    }

    public class WorksheetCollection : IEnumerable
    {
        public Worksheet this[string sheetName] => throw Licensing.NotLicensed("Aspose.Cells");

        public IEnumerator GetEnumerator() => throw Licensing.NotLicensed("Aspose.Cells");
    }

    public class Worksheet
    {
        public string Name { get => throw Licensing.NotLicensed("Aspose.Cells"); set => throw Licensing.NotLicensed("Aspose.Cells"); }

        public Cells Cells => throw Licensing.NotLicensed("Aspose.Cells");

        public VisibilityType VisibilityType => throw Licensing.NotLicensed("Aspose.Cells");

        public AutoFilter AutoFilter => throw Licensing.NotLicensed("Aspose.Cells");
    }

    public class AutoFilter
    {
        public string Range { get => throw Licensing.NotLicensed("Aspose.Cells"); set => throw Licensing.NotLicensed("Aspose.Cells"); }
    }

    public class Cells
    {
        public int MinRow => throw Licensing.NotLicensed("Aspose.Cells");

        public int MaxDataRow => throw Licensing.NotLicensed("Aspose.Cells");

        public int MinColumn => throw Licensing.NotLicensed("Aspose.Cells");

        public int MaxDataColumn => throw Licensing.NotLicensed("Aspose.Cells");

        public Cell this[int row, int column] => throw Licensing.NotLicensed("Aspose.Cells");

        public Cell this[string cellName] => throw Licensing.NotLicensed("Aspose.Cells");

        public object[,] ExportArray(int firstRow, int firstColumn, int totalRows, int totalColumns) => throw Licensing.NotLicensed("Aspose.Cells");

        public int ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn, int rowNumber, int columnNumber, bool insertRows) => throw Licensing.NotLicensed("Aspose.Cells");

        public DataTable ExportDataTable(int firstRow, int firstColumn, int totalRows, int totalColumns, ExportTableOptions options) => throw Licensing.NotLicensed("Aspose.Cells");

        public void DeleteRow(int rowIndex) => throw Licensing.NotLicensed("Aspose.Cells");

        public void ClearRange(int startRow, int startColumn, int endRow, int endColumn) => throw Licensing.NotLicensed("Aspose.Cells");

        public Range CreateRange(string upperLeftCell, string lowerRightCell) => throw Licensing.NotLicensed("Aspose.Cells");

        public Range CreateRange(int firstRow, int firstColumn, int totalRows, int totalColumns) => throw Licensing.NotLicensed("Aspose.Cells");
    }

    public class Cell
    {
        public CellValueType Type => throw Licensing.NotLicensed("Aspose.Cells");

        public object Value => throw Licensing.NotLicensed("Aspose.Cells");

        public string StringValue => throw Licensing.NotLicensed("Aspose.Cells");

        public int Row => throw Licensing.NotLicensed("Aspose.Cells");

        public int Column => throw Licensing.NotLicensed("Aspose.Cells");

        public string Name => throw Licensing.NotLicensed("Aspose.Cells");
    }

    public class Range
    {
        public void Merge() => throw Licensing.NotLicensed("Aspose.Cells");

        public void ApplyStyle(Style style, StyleFlag flag) => throw Licensing.NotLicensed("Aspose.Cells");
    }

    public class Style
    {
        public Color ForegroundColor { get; set; }

        public BackgroundType Pattern { get; set; }

        public Font Font { get; } = new Font();
    }

    public class Font
    {
        public Color Color { get; set; }
    }

    public class StyleFlag
    {
        public bool All { get; set; }
    }

    /// <summary>
    /// Cell fill patterns: the code casts its own pattern numbers to it.
    /// </summary>
    public enum BackgroundType
    {
    }

    public class LoadOptions
    {
        public LoadOptions(LoadFormat loadFormat)
        {
            LoadFormat = loadFormat;
        }

        public LoadFormat LoadFormat { get; private set; }

        public bool ConvertNumericData { get; set; }
    }

    public enum LoadFormat
    {
        Auto,
        Csv
    }

    public class SaveOptions
    {
        protected SaveOptions(SaveFormat saveFormat)
        {
            SaveFormat = saveFormat;
        }

        public SaveFormat SaveFormat { get; private set; }
    }

    public class OoxmlSaveOptions : SaveOptions
    {
        public OoxmlSaveOptions(SaveFormat saveFormat) : base(saveFormat)
        {
        }

        public bool ExportCellName { get; set; }
    }

    public class XlsSaveOptions : SaveOptions
    {
        public XlsSaveOptions() : base(SaveFormat.Excel97To2003)
        {
        }
    }

    public class TxtSaveOptions : SaveOptions
    {
        public TxtSaveOptions(SaveFormat saveFormat) : base(saveFormat)
        {
        }
    }

    public class PdfSaveOptions : SaveOptions
    {
        public PdfSaveOptions() : base(SaveFormat.Pdf)
        {
        }
    }

    public class ExportTableOptions
    {
        public bool ExportAsString { get; set; }
    }

    public enum SaveFormat
    {
        Excel97To2003,
        Xlsx,
        Xltx,
        Xltm,
        Xlsm,
        Xlsb,
        Csv,
        Pdf
    }

    public enum FileFormatType
    {
        Excel97To2003
    }

    /// <summary>
    /// Only five of the library's cell value kinds are declared; the library's IsBool and IsString
    /// are left out here.
    /// </summary>
    public enum CellValueType
    {
        IsNull,
        IsUnknown,
        IsError,
        IsDateTime,
        IsNumeric
    }

    public enum VisibilityType
    {
        Visible
    }

    /// <summary>
    /// Nothing in this stub throws this type, where the library raises it for workbooks it cannot
    /// read, so a catch for it never runs here. The library's constructor also takes an
    /// ExceptionType code, which this one lacks.
    /// </summary>
    public class CellsException : Exception
    {
        public CellsException(string message) : base(message)
        {
        }
    }
}

namespace Aspose.Cells.Properties
{
    public class DocumentProperty
    {
        public object Value { get => throw Licensing.NotLicensed("Aspose.Cells"); set => throw Licensing.NotLicensed("Aspose.Cells"); }
    }

    public class CustomDocumentPropertyCollection
    {
        public DocumentProperty this[string name] => throw Licensing.NotLicensed("Aspose.Cells");

        public DocumentProperty Add(string name, bool value) => throw Licensing.NotLicensed("Aspose.Cells");

        public DocumentProperty Add(string name, DateTime value) => throw Licensing.NotLicensed("Aspose.Cells");

        public DocumentProperty Add(string name, double value) => throw Licensing.NotLicensed("Aspose.Cells");

        public DocumentProperty Add(string name, int value) => throw Licensing.NotLicensed("Aspose.Cells");

        public DocumentProperty Add(string name, string value) => throw Licensing.NotLicensed("Aspose.Cells");
    }
}
