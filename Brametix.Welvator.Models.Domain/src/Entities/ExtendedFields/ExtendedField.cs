/*
 * Describes one extended field: its data type, display name and order, the object kinds it shows
 * for, list options, query and Active Directory mapping, plus a set of obsolete value slots, one
 * per data type. The Value property sends each read and write to one of those slots according to
 * DataTypeID, so changing DataTypeID changes which slot Value reaches. IsActive is derived from
 * three of the show flags. All other members are plain get/set storage.
 */
using System;
using Brametix.Welvator.Models.Domain.Entities.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ExtendedFields
{
    [DataContract, Serializable]
    public class ExtendedField : EntityBase
    {
        #region Local Variables

        private string _activeDirectoryAttribute;
        private bool _activeDirectorySync;
        private int _dataTypeID;
        private DateTime? _dateValue;
        private string _displayName;
        private int _id;
        private string _listData;
        /// <summary>
        /// Left null by the constructor; nothing here fills it.
        /// </summary>
        private List<string> _listOptions;
        private string _longStringValue;
        private decimal? _numberValue;
        private int _order;
        private int? _queryID;
        private bool _searchableForUsers;
        private bool _showForActivities;
        private bool _showForDeliverables;
        private bool _showForRP;
        private bool _showForUsers;
        private string _stringValue;

        #endregion

        #region Constructor

        public ExtendedField()
        {
        }

        #endregion

        #region Public Properties

        [DataMember]
        public string ActiveDirectoryAttribute
        {
            get { return _activeDirectoryAttribute; }
            set { _activeDirectoryAttribute = value; }
        }

        [DataMember]
        public bool ActiveDirectorySync
        {
            get { return _activeDirectorySync; }
            set { _activeDirectorySync = value; }
        }

        [DataMember]
        public int DataTypeID
        {
            get { return _dataTypeID; }
            set { _dataTypeID = value; }
        }

        [DataMember, Obsolete("Please use ExtendedFieldValue entity")]
        public DateTime? DateValue
        {
            get { return _dateValue; }
            set { _dateValue = value; }
        }

        [DataMember]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        [DataMember]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string ListData
        {
            get { return _listData; }
            set { _listData = value; }
        }

        [DataMember]
        public List<string> ListOptions
        {
            get { return _listOptions; }
            set { _listOptions = value; }
        }

        [DataMember, Obsolete("Please use ExtendedFieldValue entity")]
        public string LongStringValue
        {
            get { return _longStringValue; }
            set { _longStringValue = value; }
        }

        [DataMember, Obsolete("Please use ExtendedFieldValue entity")]
        public string MultiSelectValue { get; set; }

        /// <summary>
        /// Has no DataMember, so DataContractSerializer does not carry it, unlike the obsolete
        /// MultiSelectValue string.
        /// </summary>
        public List<string> MultiSelectValues { get; set; }

        [DataMember, Obsolete("Please use ExtendedFieldValue entity")]
        public decimal? NumberValue
        {
            get { return _numberValue; }
            set { _numberValue = value; }
        }

        [DataMember]
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        [DataMember]
        public int? QueryID
        {
            get { return _queryID; }
            set { _queryID = value; }
        }

        [DataMember]
        public bool SearchableForUsers
        {
            get { return _searchableForUsers; }
            set { _searchableForUsers = value; }
        }

        [DataMember]
        public bool ShowForActivities
        {
            get { return _showForActivities; }
            set { _showForActivities = value; }
        }

        [DataMember]
        public bool ShowForDeliverables
        {
            get { return _showForDeliverables; }
            set { _showForDeliverables = value; }
        }

        [DataMember]
        public bool ShowForRP
        {
            get { return _showForRP; }
            set { _showForRP = value; }
        }

        [DataMember]
        public bool ShowForTimesheet { get; set; }

        [DataMember]
        public bool ShowForUsers
        {
            get { return _showForUsers; }
            set { _showForUsers = value; }
        }

        [DataMember, Obsolete("Please use ExtendedFieldValue entity")]
        public string StringValue
        {
            get { return _stringValue; }
            set { _stringValue = value; }
        }

        /// <summary>
        /// Compares DataTypeID with DataType members cast to int; any ID not listed in the switch
        /// uses the StringValue slot.
        /// </summary>
        [DataMember, Obsolete("Please use ExtendedFieldValue entity")]
        public object Value
        {
            // Returns the slot boxed as object, so an unset NumberValue or DateValue comes back as
            // null.
            get
            {
                object result;

                switch (DataTypeID)
                {
                    case (int)DataType.Number:
                        result = NumberValue;
                        break;
                    case (int)DataType.Date:
                        result = DateValue;
                        break;
                    case (int)DataType.LongString:
                        result = LongStringValue;
                        break;
                    case (int)DataType.MultiSelect:
                        result = MultiSelectValue;
                        break;
                    default:
                        result = StringValue;
                        break;
                }

                return result;
            }
            // Null is ignored for Number and Date, leaving the old value in place, but it clears
            // the string slots. Example: with DataTypeID set to Number, assigning 3 stores 3m, and
            // assigning null afterwards keeps 3m.
            set
            {
                switch (DataTypeID)
                {
                    case (int)DataType.Number:
                        if (value != null)
                        {
                            // A string is parsed with the current culture, so text such as "1,5"
                            // parses differently by locale.
                            NumberValue = Convert.ToDecimal(value);
                        }
                        break;
                    case (int)DataType.Date:
                        if (value != null)
                        {
                            // A value that cannot be converted throws, as in the number case.
                            DateValue = Convert.ToDateTime(value);
                        }
                        break;
                    case (int)DataType.LongString:
                        // The direct cast throws InvalidCastException for any value that is not a
                        // string, unlike the default case, which accepts anything through
                        // ToString.
                        LongStringValue = value == null ? null : (string)value;
                        break;
                    case (int)DataType.MultiSelect:
                        MultiSelectValue = value == null ? null : (string)value;
                        break;
                    default:
                        // Example: assigning the integer 42 stores the text "42".
                        StringValue = value == null ? null : value.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Only deliverables, activities and RP count; ShowForUsers and ShowForTimesheet do not
        /// affect it. Example: a field with only ShowForUsers true gives false.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return ShowForDeliverables || ShowForActivities || ShowForRP;
            }
        }

        #endregion
    }
}
