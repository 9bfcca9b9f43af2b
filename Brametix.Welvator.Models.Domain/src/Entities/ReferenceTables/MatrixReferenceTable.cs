using System.Linq;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    /// <summary>
    /// Holds metadata about a matrix reference table
    /// </summary>
    [DataContract]
    public class MatrixReferenceTable : ReferenceTable
    {
        #region fields
        /// <summary>
        /// The two Exists flags are not independent state. Each getter recomputes its flag from the
        /// matching nullable ID.
        /// </summary>
        private bool _configReferenceTableExists = false;
        private bool _dataReferenceTableExists = false;
        private string _configReferenceTableSystemName;
        private string _dataReferenceTableSystemName;
        private string _matrixSystemName;
        private int? _configReferenceTableID = null;
        private int? _dataReferenceTableID = null;

        #endregion

        #region contructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public MatrixReferenceTable()
        { }

        #endregion

        #region properties

        /// <summary>
        /// Get or set the MatrixSystemName
        /// </summary>
        [DataMember]
        public string MatrixSystemName
        {
            get { return _matrixSystemName; }
            set { _matrixSystemName = value; }
        }

        /// <summary>
        /// Get or set flag whether the configured reference table (columns) exists
        /// </summary>
        [DataMember]
        public bool ConfigReferenceTableExists
        {
            get
            {
                // The stored flag is overwritten on every read, so a value assigned through the
                // setter is never returned. Setting ConfigReferenceTableID to 5 makes this true;
                // setting it to null makes it false, whatever was set before.
                _configReferenceTableExists = _configReferenceTableID.HasValue;
                return _configReferenceTableExists;
            }
            // The setter lets the serializer assign the member. Any value set here is replaced by
            // the ID check on the next read.
            set { _configReferenceTableExists = value; }
        }

        /// <summary>
        /// Get or set the ConfigReferenceTableID
        /// </summary>
        [DataMember]
        public int? ConfigReferenceTableID
        {
            get { return this._configReferenceTableID; }
            set { this._configReferenceTableID = value; }
        }

        /// <summary>
        /// Get or set the ConfigReferenceTableSystemName
        /// </summary>
        [DataMember]
        public string ConfigReferenceTableSystemName
        {
            get { return _configReferenceTableSystemName; }
            set { _configReferenceTableSystemName = value; }
        }

        /// <summary>
        /// Get or set flag whether the columns from the data table exists
        /// </summary>
        [DataMember]
        public bool DataReferenceTableExists
        {
            get
            {
                // As with the config flag, only DataReferenceTableID decides this value. Setting
                // the ID to null makes the flag false on the next read.
                _dataReferenceTableExists = _dataReferenceTableID.HasValue;
                return _dataReferenceTableExists;
            }
            set
            {
                // Any value set here is replaced by the ID check in the getter.
                _dataReferenceTableExists = value;
            }
        }

        /// <summary>
        /// Get or set the DataReferenceTableID
        /// </summary>
        [DataMember]
        public int? DataReferenceTableID
        {
            get
            {
                return this._dataReferenceTableID;
            }
            set
            {
                this._dataReferenceTableID = value;
            }
        }

        /// <summary>
        /// Get or set the DataReferenceTableSystemName
        /// </summary>
        [DataMember]
        public string DataReferenceTableSystemName
        {
            get { return _dataReferenceTableSystemName; }
            set { _dataReferenceTableSystemName = value; }
        }

        #endregion

    }
}
