namespace Brametix.Welvator.Models.Domain.ViewModels.Security
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Class for Security List levels
    /// </summary>
    [Serializable]
    [DataContract]
    public class SecurityListLevelsViewModel
    {
        /// <summary>
        /// Null until assigned, because the constructor creates no list.
        /// </summary>
        private List<SecurityList> securityLists;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityListLevelsViewModel" /> class.
        /// </summary>
        public SecurityListLevelsViewModel()
        {
        }

        /// <summary>
        /// Gets or sets the set of security lists and their levels
        /// </summary>
        [DataMember]
        public List<SecurityList> SecurityLists
        {
            get { return this.securityLists; }
            set { this.securityLists = value; }
        }

        /// <summary>
        /// Class for Security List
        /// </summary>
        [Serializable]
        [DataContract]
        public class SecurityList
        {
            /// <summary>
            /// Levels is null until it is set by the caller or by deserialization.
            /// </summary>
            private List<SecurityListLevels> levels;
            private int securityListID;
            private string securityListName;

            /// <summary>
            /// Initializes a new instance of the <see cref="SecurityList" /> class.
            /// </summary>
            public SecurityList()
            {
            }

            /// <summary>
            /// Gets or sets the security list levels
            /// </summary>
            [DataMember]
            public List<SecurityListLevels> Levels
            {
                get { return this.levels; }
                set { this.levels = value; }
            }

            /// <summary>
            /// Gets or sets the security list name
            /// </summary>
            [DataMember]
            public string SecurityListName
            {
                get { return this.securityListName; }
                set { this.securityListName = value; }
            }

            /// <summary>
            /// Gets or sets the security list identifier
            /// </summary>
            [DataMember]
            public int SecurityListID
            {
                get { return this.securityListID; }
                set { this.securityListID = value; }
            }
        }

        /// <summary>
        /// Class for Security List Levels
        /// </summary>
        [Serializable]
        [DataContract]
        public class SecurityListLevels
        {
            /// <summary>
            /// Each level pairs a numeric level with its display name.
            /// </summary>
            private int level;
            private string name;

            /// <summary>
            /// Initializes a new instance of the <see cref="SecurityListLevels" /> class.
            /// </summary>
            public SecurityListLevels()
            {
            }

            /// <summary>
            /// Gets or sets the security list level
            /// </summary>
            [DataMember]
            public int Level
            {
                get { return this.level; }
                set { this.level = value; }
            }

            /// <summary>
            /// Gets or sets the security list level name
            /// </summary>
            [DataMember]
            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }
        }
    }
}
