// Stand-in for the Microsoft.Office.Interop.Excel primary interop assembly: only the members 011 (ExcelAddIn) and
// 004 (File, Macro) call, as plain managed interfaces. StandIn.Office.Excel implements them.
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        Workbook ActiveWorkbook { get; }

        string Version { get; }

        int Hwnd { get; }

        CommandBars CommandBars { get; }

        double Left { get; set; }

        double Top { get; set; }

        double Width { get; set; }

        double Height { get; set; }

        XlMousePointer Cursor { get; set; }

        Sheets Worksheets { get; }

        object ActiveSheet { get; }

        Chart ActiveChart { get; }

        /// <summary>
        /// Every argument is required here, while Excel's interop marks Arg1 to Arg30 optional.
        /// </summary>
        object Run(object Macro, object Arg1, object Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10,
            object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20,
            object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30);
    }

    public interface Application : _Application
    {
    }

    public interface Workbook
    {
        string Name { get; }

        string Path { get; }

        string FullName { get; }

        XlFileFormat FileFormat { get; }

        object CustomDocumentProperties { get; }

        Names Names { get; }

        void Save();

        /// <summary>
        /// All twelve arguments are required here, while in Excel's interop every SaveAs argument
        /// is optional.
        /// </summary>
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local);
    }

    public interface Sheets : IEnumerable
    {
        object this[object Index] { get; }

        object Add(object Before, object After, object Count, object Type);
    }

    public interface Worksheet
    {
        string Name { get; set; }

        XlSheetVisibility Visible { get; set; }

        Range Cells { get; }

        Range Rows { get; }

        Names Names { get; }

        Range get_Range(object Cell1, [Optional] object Cell2);

        void Activate();
    }

    public interface Chart
    {
        void Activate();
    }

    public interface Names : IEnumerable
    {
        /// <summary>
        /// Takes only the index, while Excel's Names.Item also has optional IndexLocal and RefersTo
        /// arguments.
        /// </summary>
        Name Item(object Index);
    }

    public interface Name
    {
        string Name { get; }

        Range RefersToRange { get; }

        void Delete();
    }

    public interface Range : IEnumerable
    {
        Range Cells { get; }

        object this[object RowIndex, object ColumnIndex] { get; set; }

        int Count { get; }

        int Row { get; }

        int Column { get; }

        object Value2 { get; set; }

        object FormulaArray { get; set; }

        object Name { get; set; }

        Borders Borders { get; }

        object get_Value(object RangeValueDataType);

        Range get_End(XlDirection Direction);

        /// <summary>
        /// Both offsets are required here, while Excel's interop marks them optional.
        /// </summary>
        Range get_Offset(object RowOffset, object ColumnOffset);

        object Clear();
    }

    public interface Borders
    {
        Border this[XlBordersIndex Index] { get; }
    }

    public interface Border
    {
        object LineStyle { get; set; }

        object Weight { get; set; }

        object ColorIndex { get; set; }
    }

    public enum XlMousePointer
    {
        xlDefault = -4143,
        xlWait = 2
    }

    public enum XlRangeValueDataType
    {
        xlRangeValueDefault = 10
    }

    public enum XlBordersIndex
    {
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }

    public enum XlLineStyle
    {
        xlContinuous = 1
    }

    public enum XlBorderWeight
    {
        xlThin = 2,
        xlMedium = -4138
    }

    public enum Constants
    {
        xlNone = -4142,
        xlAutomatic = -4105
    }

    public enum XlSheetType
    {
        xlWorksheet = -4167
    }

    public enum XlSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2
    }

    public enum XlDirection
    {
        xlUp = -4162
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlTemplate = 17,
        xlExcel12 = 50,
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52,
        xlOpenXMLTemplateMacroEnabled = 53,
        xlOpenXMLTemplate = 54,
        xlExcel8 = 56
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }
}
