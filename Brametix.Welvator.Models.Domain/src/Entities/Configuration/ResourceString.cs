namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
    using System;
    using System.Runtime.Serialization;
    using Brametix.Global.Utilities.SqlDatabase;

    /// <summary>
    /// Defines the resource string map DB object
    /// </summary>
    [Serializable]
    [DataContract]
    public class ResourceString : EntityBase
    {
        #region Fields

        /// <summary>
        /// CultureCode, Key and Value are marked EntityData(true), while DefaultValue, Tokens and
        /// TokenExplanation are marked false.
        /// </summary>
        private string _cultureCode;
        private string _defaultValue;
        private string _key;
        private string _tokenExplanation;
        private string _tokens;
        /// <summary>
        /// Holds the localized text for CultureCode. DefaultValue keeps the text that applies when
        /// no localization has been set.
        /// </summary>
        private string _value;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceString" /> class.
        /// </summary>
        public ResourceString()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the culture code.
        /// </summary>
        /// <value>
        /// The culture code.
        /// </value>
        [DataMember]
        [EntityData(true)]
        public string CultureCode
        {
            get
            {
                return this._cultureCode;
            }

            set
            {
                this._cultureCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the default value of the resource
        /// </summary>
        /// <value>
        /// The default value.
        /// </value>
        [DataMember]
        [EntityData(false)]
        public string DefaultValue
        {
            get
            {
                return this._defaultValue;
            }

            set
            {
                this._defaultValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        [DataMember]
        [EntityData(true)]
        public string Key
        {
            get
            {
                return this._key;
            }

            set
            {
                this._key = value;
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
        [EntityData(false)]
        public string Tokens
        {
            get
            {
                return this._tokens;
            }

            set
            {
                this._tokens = value;
            }
        }

        /// <summary>
        /// Gets or sets an explanation/description of what each token represents
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember]
        [EntityData(false)]
        public string TokenExplanation
        {
            get
            {
                return this._tokenExplanation;
            }

            set
            {
                this._tokenExplanation = value;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [DataMember]
        [EntityData(true)]
        public string Value
        {
            get
            {
                return this._value;
            }

            set
            {
                this._value = value;
            }
        }
        #endregion
    }
}
