using System;

namespace Brametix.Welvator.Models.Domain.Exceptions
{
    /// <summary>
    /// This is a plain record, not an Exception. Without [DataContract], serializers use its
    /// fields. RowNumber and ErrorCode read 0 when unset, so 0 alone does not tell a missing row
    /// from row 0.
    /// </summary>
    [Serializable]
    public class ImportResourceException
    {
        /// <summary>
        /// Gets or sets the error code
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the resource system name
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the row identifier
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the process model
        /// </summary>
        public string ProcessModel { get; set; }

        /// <summary>
        /// Gets or sets the row number where the import error occured
        /// </summary>
        public int RowNumber { get; set; }

        /// <summary>
        /// Gets or sets the cell value
        /// </summary>
        public string CellValue { get; set; }

        /// <summary>
        /// Gets or sets the exception message
        /// </summary>
        public string Message { get; set; }
    }
}
