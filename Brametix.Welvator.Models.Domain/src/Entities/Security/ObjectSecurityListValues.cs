/*
 * Holds an ID, a table name and a list of string values, and can be filled from a matching view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.ViewModels.Security;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    [Serializable, DataContract]
    public class ObjectSecurityListValues
    {
        private long _id;
        private string _objectSecurityTableName;
        private List<string> _valueList;

        public ObjectSecurityListValues()
        {
        }

        /// <summary>
        /// Takes the table name, key list and Id from the view model; a null viewModel throws
        /// NullReferenceException on the first member read.
        /// </summary>
        public ObjectSecurityListValues(ObjectSecurityListValuesViewModel viewModel)
        {
            ObjectSecurityTableName = viewModel.objectSecurityTableName;
            ValueList = viewModel.keyList;
            ID = viewModel.Id;
        }

        [DataMember]
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string ObjectSecurityTableName
        {
            get { return _objectSecurityTableName; }
            set { _objectSecurityTableName = value; }
        }

        [DataMember]
        public List<string> ValueList
        {
            get { return _valueList; }
            set { _valueList = value; }
        }

        /// <summary>
        /// Reads the SystemDelimiter setting on every call and joins the list with it, so with a
        /// delimiter of ';' the values 'A' and 'B' give 'A;B' and an empty list gives an empty
        /// string. ValueList must be non-null first, and this property has no DataMember, so it is
        /// not serialized.
        /// </summary>
        public string ValueListString
        {
            get
            {
                return string.Join(Brametix.Global.Utilities.Configuration.Settings.Web.Settings.Current["SystemDelimiter"].ToString(), ValueList.ToArray());
            }
        }
    }
}
