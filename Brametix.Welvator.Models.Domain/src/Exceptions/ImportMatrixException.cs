using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Exceptions
{
    /// <summary>
    /// This class is for encapsulating import errors that occur in a class library
    /// to be sent back to client or some other specifiede location
    /// </summary>
    [Serializable]
    [DataContract]
    public class ImportMatrixException
    {
        /// <summary>
        /// Despite the name, this type does not derive from Exception and cannot be thrown. It is a
        /// data contract record of one import failure, passed along as data. Message is its own
        /// property, not Exception.Message.
        /// </summary>
        private string _matrixSystemName;
        private string _metricSystemName;
        /// <summary>
        /// ErrorCode defaults to 0, and the codes are not defined in this type.
        /// </summary>
        private int _errorCode;
        private string _identifier;
        private string _processModel;
        private string _message;
        private string _cellValue;

        /// <summary>
        /// All members start null or 0 until set.
        /// </summary>
        public ImportMatrixException()
        {
        }

        /// <summary>
        /// Gets or sets the system name of matrix where the import error occurred
        /// </summary>
        [DataMember]
        public string MatrixSystemName
        {
            get { return _matrixSystemName; }
            set { _matrixSystemName = value; }
        }

        /// <summary>
        /// Gets or sets the metric system name of the column where the import error occurred
        /// </summary>
        [DataMember]
        public string MetricSystemName
        {
            get { return _metricSystemName; }
            set { _metricSystemName = value; }
        }

        /// <summary>
        /// Gets or sets the error code
        /// </summary>
        [DataMember]
        public int ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        /// <summary>
        /// Gets or sets the identifier for the row being imported where the import error occurred
        /// </summary>
        [DataMember]
        public string Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        /// <summary>
        /// Gets or sets the process model for the project we failed to import into
        /// </summary>
        [DataMember]
        public string ProcessModel
        {
            get { return _processModel; }
            set { _processModel = value; }
        }

        /// <summary>
        /// Gets or sets the exception message
        /// </summary>
        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Gets or sets the cell value
        /// </summary>
        [DataMember]
        public string CellValue
        {
            get { return _cellValue; }
            set { _cellValue = value; }
        }
    }
}
