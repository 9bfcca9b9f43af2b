/*
 * Wraps an Aspose.Cells cell as a read-only snapshot: the constructor copies its value, text and
 * type once, and the getters serve typed views that return empty text or null instead of throwing
 * when the cell is empty or holds another type.
 */
using System;
using Aspose.Cells;

namespace Brametix.Welvator.Office.Domain.Excel
{
    public class ExcelCell
    {
        private object _value;
        private string _rawValue;

        public Type DataType { get; private set; }

        public bool IsEmpty { get; private set; }

        public string StringValue
        {
            get
            {
                if (IsEmpty)
                    return string.Empty;

                // Trimmed on every read; the stored raw text itself is kept untouched.
                return _rawValue.Trim();
            }
        }

        public decimal? NumberValue
        {
            get
            {
                if (IsEmpty || DataType != typeof(decimal))
                    return null;

                return Convert.ToDecimal(_value);
            }
        }

        public DateTime? DateValue
        {
            get
            {
                if (IsEmpty || DataType != typeof(DateTime))
                    return null;

                return (DateTime)_value;
            }
        }

        internal ExcelCell(Cell cell)
        {
            if (cell == null)
                throw new ArgumentNullException("cell");

            // Error cells are treated the same as blank ones, so their error text is never exposed
            // through StringValue.
            IsEmpty = cell.Type == CellValueType.IsNull ||
                cell.Type == CellValueType.IsUnknown ||
                cell.Type == CellValueType.IsError;

            if (IsEmpty)
            {
                _value = string.Empty;
                _rawValue = string.Empty;
            }
            else
            {
                _value = cell.Value;
                _rawValue = cell.StringValue ?? string.Empty;
            }

            // Computed from the type even for empty cells, so an empty cell always reports string,
            // and NumberValue and DateValue return null for it.
            DataType = GetDataType(cell.Type);
        }

        private static Type GetDataType(CellValueType cellType)
        {
            switch (cellType)
            {
                case CellValueType.IsDateTime:
                    return typeof(DateTime);
                case CellValueType.IsNumeric:
                    return typeof(decimal);
                default:
                    return typeof(string);
            }
        }
    }
}
