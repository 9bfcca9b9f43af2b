/*
 * Declares the operations an Excel helper offers over an Aspose.Cells Workbook. These cover
 * reading cells, ranges and worksheets into arrays, DataTables or XDocuments, editing worksheets
 * and ranges, and reading or writing custom document properties before saving. OfficeUtils holds
 * an implementation of this interface, judges a load failed when Workbook is null, and routes its
 * custom-property and save calls through it.
 */
using System.Collections.Generic;
using System.Data;

using Brametix.Welvator.Office.Domain.Excel;

using Aspose.Cells;
using System.Xml.Linq;
using System.Globalization;
using Brametix.Welvator.Models.Domain.Entities;

namespace Brametix.Welvator.Office.Domain.Interfaces
{
    /// <summary>
    /// Interface for interaction with ExcelUtils object.
    /// </summary>
    public interface IExcelUtils
    {
        #region Properties
        /// <summary>
        /// OfficeUtils treats null here as a failed load and discards the helper.
        /// </summary>
        Workbook Workbook { get; }
        string WorksheetName { get; set; }
        int MinimumRowIndex { get; }
        int MaximumRowIndex { get; }
        int MinimumColumnIndex { get; }
        int MaximumColumnIndex { get; }
        CultureInfo CurrentCulture { get; }
        #endregion


        #region Methods
        void Dispose();

        object[,] GetArray(int rowIndex, int columnIndex, int numberRows, int numberColumns);

        double GetSmartExcelVersion(string worksheetName);

        ExcelCell GetCell(int rowIndex, int columnIndex);

        /// <summary>
        /// This overload takes a file path as well as the property name; OfficeUtils calls the
        /// other one.
        /// </summary>
        object GetCustomProperty(string filePath, string propertyName);

        /// <summary>
        /// OfficeUtils reads ELVABEX_SYS_RefreshOnOpen through this and treats a null or blank
        /// result as unset.
        /// </summary>
        object GetCustomProperty(string propertyName);

        DataTable GetWorksheet(string worksheetName);

        XDocument GetWorksheetAsXDocument(string sheetName);

        IList<string> GetWorksheetNames(bool excludeHiddenWorksheets = false);

        void ImportDataTableIntoWorksheet(string sheetName, DataTable dataTable);

        bool IsWorksheetPresent(string worksheetName);

        bool IsWorksheetPrefixPresent(string worksheetNamePrefix);

        void RenameWorksheet(string oldName, string newName);

        void Save();

        void SaveAs(string filePath);

        /// <summary>
        /// OfficeUtils writes every integration property in one call here and then calls Save.
        /// </summary>
        void SetCustomProperties(Dictionary<string, object> customProperties);

        void SetCustomProperty(string propertyName, object propertyValue);
        #endregion

        /// <summary>
        /// Range members come in pairs: one takes cell references as strings, the other takes start
        /// and end row and column numbers.
        /// </summary>
        void ClearRange(string worksheetName, string startCell, string endCell);

        void MergeRange(string worksheetName, string startCell, string endCell);
        void MergeRange(string worksheetName, int rowStartCell, int colStartCell, int rowEndCell, int colEndCell);

        void SetRangeStyle(string worksheetName, string startCell, string endCell, Brametix.Welvator.Models.Domain.Entities.OfficeUtils.DocumentStyle rangeStyle);
        void SetRangeStyle(string worksheetName, int rowStartCell, int colStartCell, int rowEndCell, int colEndCell,
            Brametix.Welvator.Models.Domain.Entities.OfficeUtils.DocumentStyle docStyle);

        void SetFilter(string worksheetName, string startCell, string endCell);
        void SetFilter(string worksheetName, int rowStartCell, int colStartCell, int rowEndCell, int colEndCell);

        bool IsEmptyCell(string worksheetName, string cell);
        bool IsEmptyCell(string worksheetName, int row, int col);

        bool AreCellsEqual(string worksheetName, string firstCell, string lastCell);
        bool AreCellsEqual(string worksheetName, int rowCell1, int colCell1, int rowCell2, int colCell2);

        void DeleteRow(string worksheetName, int row);
    }
}
