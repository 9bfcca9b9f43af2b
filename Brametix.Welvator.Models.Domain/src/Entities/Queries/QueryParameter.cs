/*
 * Represents one named query parameter and its value. Setting Name parses it as prefix, colon,
 * system name and fills the read-only Prefix, SystemName, ID, IsMetric and IsMetadata, so those
 * change only through Name. Only Name and Value are data members, so after deserialization the
 * derived values are rebuilt by the Name setter.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    /// <summary>
    /// Encapslates return properties to a WCF Data contracat
    /// </summary>
    [Serializable]
    [DataContract]
    public class QueryParameter
    {

        #region Properties

        private string _name;
        private string _prefix;
        private string _systemName;
        private int _id;
        private bool _isMetric;
        private bool _isMetadata;
        private string _value;

        public const char TokenSeparator = ':';
        public const string PrefixQueryMetric = "QME";
        public const string PrefixQueryMetadata = "QMD"; 

        [DataMember]
        public string Name
        {
            get { return _name; }
            set 
            { 
                // All derived fields are reset first, so a name without a separator leaves them
                // null, false and zero instead of keeping a previous name's values.
                _name = value;
                _prefix = null;
                _systemName = null;
                _isMetric = false;
                _isMetadata = false;
                _id = 0;
                if (!String.IsNullOrEmpty(value))
                {
                    // Only the first two pieces are used. For example, "QME: 42 :x" gives prefix
                    // "QME", system name "42", IsMetric true and ID 42.
                    string[] s = value.Split(TokenSeparator);
                    if (s.Length > 1)
                    {
                        _prefix = s[0].Trim();
                        _systemName = s[1].Trim();
                        _isMetric = PrefixQueryMetric.Equals(_prefix, StringComparison.OrdinalIgnoreCase);
                        _isMetadata = PrefixQueryMetadata.Equals(_prefix, StringComparison.OrdinalIgnoreCase);
                        // TryParse leaves ID at zero when the system name is not an integer. For
                        // example, "QMD:Status" gives ID 0 with IsMetadata true.
                        int.TryParse(_systemName, out _id);
                    }
                }
            }
        }

        public string Prefix
        {
           get { return _prefix; }
        }

        public string SystemName
        {
            get { return _systemName; }
        }

        public int ID
        {
            get { return _id; }
        }

        public bool IsMetric
        {
            get { return _isMetric; }
        }

        public bool IsMetadata
        {
            get { return _isMetadata; }
        }

        [DataMember]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion
    }
}
