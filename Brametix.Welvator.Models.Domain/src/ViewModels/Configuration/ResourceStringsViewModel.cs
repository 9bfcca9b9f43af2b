namespace Brametix.Welvator.Models.Domain.ViewModels.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Entities;

    /// <summary>
    /// Contains the resource strings and the available languages.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ResourceStringsViewModel
    {
        /// <summary>
        /// Neither list is created by the constructor, so both are null until assigned.
        /// </summary>
        private List<ResourceEntry> _resourceString;
        private List<LanguageEntry> _language;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceStringsViewModel" /> class.
        /// </summary>
        public ResourceStringsViewModel()
        {
        }

        /// <summary>
        /// Gets or sets the list of resource string entries.
        /// </summary>
        [DataMember]
        public List<ResourceEntry> ResourceString
        {
            get
            {
                return _resourceString;
            }

            set
            {
                _resourceString = value;
            }
        }

        /// <summary>
        /// Gets or sets the list of language entries.
        /// </summary>
        [DataMember]
        public List<LanguageEntry> Language
        {
            get
            {
                return _language;
            }

            set
            {
                _language = value;
            }
        }

        /// <summary>
        /// Resource consisting of details of a resource model(WithValue Binds and without value resolution)
        /// </summary>
        [Serializable]
        [DataContract]
        public class ResourceEntry
        {
            /// <summary>
            /// Mirrors the fields of ResourceString without its EntityData attributes, so it
            /// carries data only across the contract.
            /// </summary>
            private string _cultureCode;
            private string _defaultValue;
            private string _key;
            private string _tokenExplanation;
            private string _tokens;
            private string _value;

            /// <summary>
            /// Initializes a new instance of the <see cref="ResourceEntry" /> class.
            /// </summary>
            public ResourceEntry()
            {
            }

            /// <summary>
            /// Gets or sets the culture code.
            /// </summary>
            /// <value>
            /// The culture code.
            /// </value>
            [DataMember]
            public string CultureCode
            {
                get
                {
                    return _cultureCode;
                }

                set
                {
                    _cultureCode = value;
                }
            }

            /// <summary>
            /// Gets or sets the default value of the resource.
            /// </summary>
            /// <value>
            /// The default value.
            /// </value>
            [DataMember]
            public string DefaultValue
            {
                get
                {
                    return _defaultValue;
                }

                set
                {
                    _defaultValue = value;
                }
            }

            /// <summary>
            /// Gets or sets the key.
            /// </summary>
            /// <value>
            /// The key.
            /// </value>
            [DataMember]
            public string Key
            {
                get
                {
                    return _key;
                }

                set
                {
                    _key = value;
                }
            }

            /// <summary>
            /// Gets or sets the tokens. NOTE: A token is a placeholder (e.g. {0}) that the application is expected to bind
            /// in and substitute this in the final generated string
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            [DataMember]
            public string Tokens
            {
                get
                {
                    return _tokens;
                }

                set
                {
                    _tokens = value;
                }
            }

            /// <summary>
            /// Gets or sets an explanation/description of what each token represents
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            [DataMember]
            public string TokenExplanation
            {
                get
                {
                    return _tokenExplanation;
                }

                set
                {
                    _tokenExplanation = value;
                }
            }

            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            [DataMember]
            public string Value
            {
                get
                {
                    return _value;
                }

                set
                {
                    _value = value;
                }
            }
        }

        /// <summary>
        /// Resource consisting of languages and unique id's
        /// </summary>
        [Serializable]
        [DataContract]
        public class LanguageEntry
        {
            /// <summary>
            /// ID is an int that defaults to 0 when not set.
            /// </summary>
            private int _id;
            private string _language;

            /// <summary>
            /// Initializes a new instance of the <see cref="LanguageEntry" /> class.
            /// </summary>
            public LanguageEntry()
            {
            }

            /// <summary>
            /// Gets or sets the ID.
            /// </summary>
            /// <value>
            /// The ID.
            /// </value>
            [DataMember]
            public int ID
            {
                get
                {
                    return _id;
                }

                set
                {
                    _id = value;
                }
            }

            /// <summary>
            /// Gets or sets the Language.
            /// </summary>
            /// <value>
            /// The Language.
            /// </value>
            [DataMember]
            public string Language
            {
                get
                {
                    return _language;
                }

                set
                {
                    _language = value;
                }
            }
        }
    }
}
