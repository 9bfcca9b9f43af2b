/*
 * Carries a stored query definition as a data contract: ID, name, description, SQL text, group ID
 * and name, and an anonymous-submission flag. Every property is a plain pass-through to its field
 * or an auto-property.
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
    public class Query
    {
        #region Properties

        /// <summary>
        /// ID is nullable, so an unset query ID reads as null rather than zero.
        /// </summary>
        private Nullable<int> _id;

        [DataMember]
        public Nullable<int> ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _description;

        [DataMember]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The SQL text is stored and returned unchanged; this class applies no parsing or
        /// validation to it.
        /// </summary>
        private string _sql;

        [DataMember]
        public string SQL
        {
            get { return _sql; }
            set { _sql = value; }
        }

        /// <summary>
        /// GroupID is nullable like ID, and nothing here checks that it agrees with GroupName.
        /// </summary>
        private Nullable<int> _groupID;

        [DataMember]
        public Nullable<int> GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        private string _groupName;

        [DataMember]
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// CHANGES MUST BE REFLECTED IN THE Query DATACONTRACT!!!
        /// </summary>
        [DataMember]
        public bool AvailableToAnonymousSubmission { get; set; }

        #endregion
    }
}
