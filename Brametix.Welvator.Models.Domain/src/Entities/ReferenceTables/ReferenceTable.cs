 using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;

using Brametix.Global.Utilities;
using Brametix.Global.Utilities.Exceptions;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.FileStore;

namespace Brametix.Welvator.Models.Domain.Entities.ReferenceTables
{
    /// <summary>
    /// Represents a reference table.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReferenceTable
    {
        #region Fields

        /// <summary>
        /// System names of the tables that IsCurrency, IsMetricSecurity and IsUserMetricSecurity
        /// recognize; they are compared ignoring case.
        /// </summary>
        protected const string CurrencySystemName = "ELVABEX_Currency";
        protected const string MetricSecuritySystemName = "ELVABEX_MetricSecurity_Metrics";
        protected const string UserMetricSecuritySystemName = "ELVABEX_MetricSecurity_Users";
        /// <summary>
        /// Prefix for security list system names; IsSecurityList matches its own pattern and does
        /// not read this constant.
        /// </summary>
        protected const string SecurityListSystemNamePrefix = "ELVABEX_SecurityList_";

        /// <summary>
        /// Applies to both the display name and the system name, and is measured after trimming.
        /// </summary>
        protected const int MaxNameCharacters = 64;
        protected const int MaxDescriptionCharacters = 25000;

        protected string _description;
        protected string _displayName;
        protected string _groupName;
        protected string _systemName;
        protected bool _enableAutoLoad;
        protected long _maxVersions;
        protected string _timeOfAutoLoad;
        protected int _columnCount;

        /// <summary>
        /// Only the fields and members marked DataMember cross the service boundary, so
        /// description, display name, group and the other backing fields travel through their
        /// public properties instead.
        /// </summary>
        [DataMember(Name = "Versions")]
        protected List<DocumentVersion> _versions;

        [DataMember(Name = "Columns")]
        protected List<ReferenceTableColumn> _columns;

        [DataMember(Name = "EnableFieldCodes")]
        protected bool _enableFieldCodes;

        /// <summary>
        /// Nullable so the type allows a missing ID, but every constructor sets it, with 0 meaning
        /// not yet inserted.
        /// </summary>
        [DataMember(Name = "ID")]
        protected int? _id;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ReferenceTable class.
        /// </summary>
        public ReferenceTable() : this(false) { }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Initializes a new instance of the ReferenceTable class.
        /// </summary>
        /// <param name="referenceTableID">The reference table ID.</param>
        public ReferenceTable(int referenceTableID) : this(referenceTableID, string.Empty, false) { }

        /// <summary>
        /// Initializes a new instance of the ReferenceTable class.
        /// </summary>
        /// <param name="enableFieldCodes">if set to <c>true</c> [enable field codes].</param>
        public ReferenceTable(bool enableFieldCodes) : this(0, string.Empty, enableFieldCodes) { }

        /// <summary>
        /// Initializes a new instance of the ReferenceTable class.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="enableFieldCodes">if set to <c>true</c> [enable field codes].</param>
        public ReferenceTable(int id, string displayName, bool enableFieldCodes)
        {
            // Fields are written directly, so the constructor's display name skips the trimming
            // and length check that the DisplayName setter applies.
            this._id = id;
            this._enableFieldCodes = enableFieldCodes;

            this._columns = new List<ReferenceTableColumn>();
            this._versions = new List<DocumentVersion>();

            this._description = string.Empty;
            this._groupName = string.Empty;
            this._systemName = string.Empty;
            this._enableAutoLoad = false;
            this._maxVersions = 0;
            this._timeOfAutoLoad = null;

            this.Owner = null;
            this.FileName = string.Empty;

            // A null display name becomes an empty string here, while the DisplayName setter
            // throws on null.
            if (string.IsNullOrEmpty(displayName))
            {
                this._displayName = string.Empty;
            }
            else
            {
                this._displayName = displayName;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the access group id.
        /// </summary>
        /// <value>The access group id.</value>
        [DataMember]
        public int? AccessGroupID { get; set; }

        /// <summary>
        /// Column collection.
        /// </summary>
        /// <value>The columns.</value>
        public List<ReferenceTableColumn> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        /// <summary>
        /// Gets the current version number.
        /// </summary>
        /// <value>The current version number.</value>
        public int CurrentVersionNumber
        {
            get
            {
                // With no versions this returns 0, which is also what versions all numbered 0 or
                // below would give, because the running maximum starts at 0.
                if (_versions.Count > 0)
                {
                    // Scans every entry rather than the last one because the versions are not
                    // assumed to be sorted; versions 1, 3, 2 give 3.
                    int maxVersion = 0;

                    for (int i = 0; i < _versions.Count; i++)
                    {
                        if (_versions[i].Version > maxVersion)
                        {
                            maxVersion = _versions[i].Version;
                        }
                    }

                    return maxVersion;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Descriptive text about the table.
        /// </summary>
        /// <value>The description.</value>
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                // Null is stored as an empty string, so Description never returns null after it
                // has been set.
                if (value == null)
                {
                    value = string.Empty;
                }
                // The length is checked before any trim, so leading and trailing whitespace counts
                // toward the limit.
                if (value.Length > ReferenceTable.MaxDescriptionCharacters)
                {
                    throw new LocalizableException(ErrorCodes.InvalidStringValueSpecified,
                        string.Format(
                        "Description is limited to {0} characters.",
                        ReferenceTable.MaxDescriptionCharacters),
                        "Description",
                        ReferenceTable.MaxDescriptionCharacters);
                }
                _description = value;
            }
        }

        /// <summary>
        /// Friendly reference table name (required).
        /// </summary>
        /// <value>The display name.</value>
        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // Null is rejected, but an empty or all-whitespace name passes and is stored as an
                // empty string.
                if (value == null)
                {
                    throw new LocalizableException(ErrorCodes.NullNameString, "A table display name is required.", "table display name");
                }

                // The trimmed value is what gets checked and stored; a 70-character input with 6
                // spaces of padding is accepted as 64 characters.
                string test = value.Trim();

                if (test.Length > ReferenceTable.MaxNameCharacters)
                {
                    throw new LocalizableException(ErrorCodes.InvalidStringValueSpecified,
                        string.Format(
                        "Table Display name is limited to {0} characters.",
                        ReferenceTable.MaxNameCharacters),
                        "Table Display Name",
                        ReferenceTable.MaxNameCharacters);
                }
                _displayName = test;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [enable field codes].
        /// </summary>
        /// <value><c>true</c> if [enable field codes]; otherwise, <c>false</c>.</value>
        public bool EnableFieldCodes { get { return _enableFieldCodes; } }

        /// <summary>
        /// Category name for a collection of reference tables.
        /// </summary>
        /// <value>The name of the group.</value>
        [DataMember]
        public string GroupName
        {
            get { return _groupName; }
            set
            {
                // Null and whitespace-only values both end up as an empty string.
                var test = string.Empty;
                if (value != null)
                {
                    test = value.Trim();
                }
                _groupName = test;
            }
        }

        /// <summary>
        /// Unique ID for the reference table (auto-assigned by the database).
        /// </summary>
        /// <value>The ID.</value>
        public int? ID
        {
            get { return _id; }
        }

        /// <summary>
        /// User that uploaded the referece table.
        /// </summary>
        /// <value>The owner.</value>
        [DataMember]
        public User Owner { get; set; }

        /// <summary>
        /// The unique, internal system name that identifies this table (assigned by the Excel worksheet name).
        /// </summary>
        /// <value>The name of the system.</value>
        [DataMember]
        public string SystemName
        {
            get { return _systemName; }
            set
            {
                // Calling Trim on a null value throws NullReferenceException before any
                // validation, unlike the other name setters.
                string test = value.Trim();

                // An empty or whitespace-only name is stored as empty and skips the format check;
                // AddReferenceTableColumn treats an empty column name as a request to generate
                // one.
                if (string.IsNullOrEmpty(test))
                {
                    _systemName = test;
                }
                else
                {
                    if (test.Length > ReferenceTable.MaxNameCharacters)
                    {
                        throw new LocalizableException(ErrorCodes.InvalidStringValueSpecified,
                            string.Format(
                            "System name is limited to {0} characters.",
                            ReferenceTable.MaxNameCharacters),
                            "Table system name",
                            ReferenceTable.MaxNameCharacters);
                    }
                    if (this.IsValidSystemName(test))
                    {
                        _systemName = test;
                    }
                    else
                    {
                        throw new LocalizableException(ErrorCodes.IncorrectReferenceTableSystemNameFormat,
                            "The table system name must begin with an alpha character and can contain only " +
                            "alpha characters, numeric digits and the underscore.");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the uploaded on.
        /// </summary>
        /// <value>The uploaded on.</value>
        [DataMember(IsRequired = true)]
        public DateTime? UploadedOn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is balancer.
        /// </summary>
        /// <value><c>true</c> if this instance is balancer; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsBalancer { get; set; }

        /// <summary>
        /// Version collection.
        /// </summary>
        /// <value>The versions.</value>
        public List<DocumentVersion> Versions
        {
            get { return _versions; }
            set { _versions = value; }
        }

        /// <summary>
        /// Column count.
        /// </summary>
        /// <value>The column count.</value>
        public int ColumnCount
        {
            get { return _columnCount; }
            set { _columnCount = value; }
        }

        /// <summary>
        /// Maximum number of versions allowed.
        /// </summary>
        /// <value>The max versions.</value>
        [DataMember]
        public long MaxVersions
        {
            get { return _maxVersions; }
            set { _maxVersions = value; }
        }

        /// <summary>
        /// Flag to determine if the system should automatically load the table.
        /// </summary>
        /// <value><c>true</c> if [enable auto load]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool EnableAutoLoad
        {
            get { return _enableAutoLoad; }
            set { _enableAutoLoad = value; }
        }

        /// <summary>
        /// The time the system should automatically load the table.
        /// </summary>
        /// <value>The time of auto load.</value>
        [DataMember]
        public string TimeOfAutoLoad
        {
            get { return _timeOfAutoLoad; }
            set { _timeOfAutoLoad = value; }
        }

        /// <summary>
        /// Returns True if this reference table is the Currency table.
        /// </summary>
        /// <value>True if this object is the Currency reference table.</value>
        public bool IsCurrency
        {
            get { return ReferenceTable.CurrencySystemName.Equals(SystemName, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// Gets a value indicating whether this elvabex_securitylist_1 to 5.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is security list; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecurityList
        {
            get
            {
                // The match is anchored only at the end, so a suffix such as
                // "X_elvabex_securitylist_3" also counts; only the digits 1 to 5 match.
                Regex elvabexUserAttributeOptions = new Regex("elvabex_securitylist_[1-5]$", RegexOptions.IgnoreCase);
                return elvabexUserAttributeOptions.IsMatch(SystemName);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [mmetric security].
        /// </summary>
        /// <value><c>true</c> if [is metric security]; otherwise, <c>false</c>.</value>
        public bool IsMetricSecurity
        {
            get
            {
                return ReferenceTable.MetricSecuritySystemName.Equals(SystemName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is user metric security].
        /// </summary>
        /// <value><c>true</c> if [is user metric security]; otherwise, <c>false</c>.</value>
        public bool IsUserMetricSecurity
        {
            get
            {
                return ReferenceTable.UserMetricSecuritySystemName.Equals(SystemName, StringComparison.OrdinalIgnoreCase);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Add a reference table column.
        /// </summary>
        /// <param name="column">The column.</param>
        public void AddReferenceTableColumn(ReferenceTableColumn column)
        {
            // A column without a system name gets one built from its display name; if cleaning
            // leaves nothing, it falls back to "Column" plus the next position, so a third column
            // becomes "Column3".
            if (string.IsNullOrEmpty(column.SystemName))
            {
                string systemName = this.GetValidSystemName(
                    this._columns,
                    column.DisplayName);

                if (systemName != string.Empty)
                {
                    column.SystemName = systemName;
                }
                else
                {
                    int number = _columns.Count + 1;
                    column.SystemName = "Column" + number;
                }
            }

            // Names are compared ignoring case; any match is rejected, including one whose
            // ColumnIndex is 0 or below, which is still not -1. The message text keeps its {0}
            // placeholder unfilled.
            if (GetColumnSystemNameIndex(column.SystemName) >= 0)
            {
                // You're trying to insert a column that already exists with that name
                throw new LocalizableException(ErrorCodes.RefTableColumnNamesNotUnique,
                    "The top row of the table data on worksheet '{0}' must contain unique column names.");
            }

            // Zero or a negative value means no index was supplied, so the column takes the next
            // 1-based position.
            if (column.ColumnIndex <= 0)
            {
                column.ColumnIndex = _columns.Count + 1;
            }

            // The column receives the table's ID as it is now; a table inserted later through
            // SetIDAfterInsert does not update columns that were already added.
            column.ReferenceTableID = this.ID;
            column.Table = this;

            _columns.Add(column);
        }

        /// <summary>
        /// Sets the ID after insert.
        /// </summary>
        /// <param name="newID">The new ID.</param>
        public void SetIDAfterInsert(int newID)
        {
            // Reading ID.Value throws when _id is null. Any positive ID blocks a reassignment,
            // while 0 or a negative ID allows it.
            if (ID.Value > 0)
            {
                throw new InvalidOperationException("Attempt to update ID when it is already set.");
            }
            else
            {
                _id = new int?(newID);
            }
        }

        /// <summary>
        /// Gets the index of the column system name.
        /// </summary>
        /// <param name="systemName">Name of the system.</param>
        /// <returns></returns>
        public int GetColumnSystemNameIndex(string systemName)
        {
            foreach (var column in this.Columns)
            {
                // Returns the column's own ColumnIndex, not its position in the list; a null
                // SystemName on a stored column throws here.
                if (column.SystemName.Equals(systemName, StringComparison.OrdinalIgnoreCase))
                {
                    return column.ColumnIndex;
                }
            }
            return -1;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Ensures the name follows the required format for table names.
        /// </summary>
        /// <param name="potentialName">The potential name.</param>
        /// <returns></returns>
        private bool IsValidSystemName(string potentialName)
        {
            // No spaces are allowed
            if (potentialName.Contains(" "))
            {
                // A space would also fail the later \W check; this only returns early.
                return false;
            }

            bool isValid = false;

            // If the name doesn't begin with a non-alpha character, it's valid to continue to the next check
            isValid = !Regex.IsMatch(potentialName, @"^([^a-zA-Z].*$)");

            // The first character has passed the test for being an alpha character. Make sure there aren't special characters in the rest of it
            if (isValid)
            {
                // The remaining characters may only be letters, digits or underscores; \W is
                // Unicode-aware, so accented letters also pass.
                isValid = !Regex.IsMatch(potentialName.Substring(1), @"\W");
            }
            return isValid;
        }
        /// <summary>
        /// Gets the name of the valid system.
        /// </summary>
        /// <param name="columns">The columns.</param>
        /// <param name="potentialName">The potential name.</param>
        /// <returns></returns>
        private string GetValidSystemName(IList<ReferenceTableColumn> columns, string potentialName)
        {
            string returnValue = string.Empty;

            // replace all invalid characters
            returnValue = Regex.Replace(potentialName, @"\W|\s", "");

            // replace all leading numbers
            returnValue = Regex.Replace(returnValue, @"^[^a-zA-Z]*", "");

            if (columns != null)
            {
                bool validSystemName = false;
                int counter = 1;
                string origSystemName = returnValue;

                // Keeps adding a numeric suffix until the name is unique ignoring case; if "Cost"
                // and "Cost_1" already exist, the result is "Cost_2".
                while (!validSystemName)
                {
                    validSystemName = true;

                    for (int x = 0; x < columns.Count; x++)
                    {
                        if (returnValue.ToLower() == columns[x].SystemName.ToLower())
                        {
                            returnValue = String.Format("{0}_{1}", origSystemName, counter);
                            validSystemName = false;

                            counter++;
                            break;
                        }
                    }
                }
            }

            return returnValue;
        }

        #endregion
    }
}
