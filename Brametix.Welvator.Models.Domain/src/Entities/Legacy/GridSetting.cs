using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// A base class representing an Welvator grid setting.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GridSettingStringValue))]
    [KnownType(typeof(GridSettingBooleanValue))]
    [KnownType(typeof(GridSettingIntValue))]
    [KnownType(typeof(GridSettingStringListValue))]
    public class GridSettingValue
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GridSettingValue class.
        /// </summary>
        public GridSettingValue()
        {
        }

        #endregion
    }

    /// <summary>
    /// A logical value grid setting.
    /// </summary>
    [DataContract]
    public class GridSettingBooleanValue : GridSettingValue
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GridSettingBooleanValue class.
        /// </summary>
        public GridSettingBooleanValue()
        {
            // A new boolean setting defaults to false.
            this.Value = false;
        }

        /// <summary>
        /// Initializes a new instance of the GridSettingBooleanValue class.
        /// </summary>
        public GridSettingBooleanValue(bool value)
        {
            Value = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the logical value of the grid setting.
        /// </summary>
        [DataMember]
        public bool Value { get; set; }

        #endregion
    }

    /// <summary>
    /// A dictionary of grid setting objects.
    /// </summary>
    [DataContract]
    public class GridSettingDictionary
    {
        #region Private variables

        /// <summary>
        /// Created lazily on the first read of Items, so Items never returns null even when no
        /// constructor ran.
        /// </summary>
        private Dictionary<string, GridSettingValue> _items;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Dictionary of settings
        /// </summary>
        [DataMember]
        public IDictionary<string, GridSettingValue> Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new Dictionary<string, GridSettingValue>();
                }
                return _items;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GridSettingDictionary class.
        /// </summary>
        public GridSettingDictionary()
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// Inserts a logical value setting.
        /// </summary>
        public void SetItem(string key, bool value)
        {
            // Each public overload wraps the value in its matching subtype. These subtypes are
            // listed as KnownType on GridSettingValue, which lets the dictionary serialize them
            // through the base type.
            GridSettingValue setting = new GridSettingBooleanValue(value);
            SetItem(key, setting);
        }

        /// <summary>
        /// Inserts a list of string values setting.
        /// </summary>
        public void SetItem(string key, IList<string> value)
        {
            // The caller's list is stored by reference, so later changes to that list show up in
            // the setting. A null list is stored as null.
            GridSettingValue setting = new GridSettingStringListValue(value);
            SetItem(key, setting);
        }

        /// <summary>
        /// Inserts a character string value setting.
        /// </summary>
        public void SetItem(string key, string value)
        {
            GridSettingValue setting = new GridSettingStringValue(value);
            SetItem(key, setting);
        }

        /// <summary>
        /// Inserts a numeric value setting.
        /// </summary>
        public void SetItem(string key, int value)
        {
            GridSettingValue setting = new GridSettingIntValue(value);
            SetItem(key, setting);
        }

        /// <summary>
        /// Inserts an item into the grid setting dictionary.
        /// </summary>
        /// <param name="key">The item key.</param>
        /// <param name="value">The item value.</param>
        private void SetItem(string key, GridSettingValue value)
        {
            // Adds a new key or overwrites an existing one, so the last write wins, even with a
            // different value type. A null key makes Dictionary throw ArgumentNullException.
            if (!this.Items.ContainsKey(key))
            {
                Items.Add(key, value);
            }
            else
            {
                Items[key] = value;
            }
        }

        /// <summary>
        /// Gets the grid setting associated with the key as an object.
        /// </summary>
        /// <param name="key">The dictionary key.</param>
        /// <returns>The grid setting object.</returns>
        public GridSettingValue GetSettingValue(string key)
        {
            GridSettingValue setting = null;
            // A missing key throws a plain Exception with the key in its message. Callers that can
            // tolerate absence should use TryGetSettingValue.
            if (!TryGetSettingValue(key, out setting))
            {
                throw new Exception(string.Format("Exception in GridSettingDictionary.GetValue: the Dictionary key '{0}' was not found.", key));
            }

            return setting;
        }

        /// <summary>
        /// Gets the grid setting associated with the key.
        /// </summary>
        /// <param name="key">The dictionary key.</param>
        /// <param name="value">The associated setting value, null if it does not exist.</param>
        /// <returns>True if the key is found.</returns>
        public bool TryGetSettingValue(string key, out GridSettingValue value)
        {
            // Keys compare with the default string comparer, so they are case-sensitive. A null
            // key throws here.
            if (!this.Items.ContainsKey(key))
            {
                value = null;
                return false;
            }
            else
            {
                value = Items[key];
                return true;
            }
        }

        /// <summary>
        /// Gets the setting value as an object or null.
        /// </summary>
        /// <param name="key">The setting key.</param>
        /// <returns>An value associated with the key.</returns>
        /// <remarks>Use this method only in cases where the setting value type is not critical.</remarks>
        public object GetValue(string key)
        {
            GridSettingValue setting;

            if (TryGetSettingValue(key, out setting))
            {
                // Matches exact runtime types, so a type derived from one of these four falls
                // through to null. Int and bool values are returned boxed.
                if (setting.GetType() == typeof(GridSettingStringValue))
                {
                    return ((GridSettingStringValue)setting).Value;
                }
                else if (setting.GetType() == typeof(GridSettingBooleanValue))
                {
                    return ((GridSettingBooleanValue)setting).Value;
                }
                else if (setting.GetType() == typeof(GridSettingIntValue))
                {
                    return ((GridSettingIntValue)setting).Value;
                }
                else if (setting.GetType() == typeof(GridSettingStringListValue))
                {
                    return ((GridSettingStringListValue)setting).Value;
                }
                else
                {
                    // A base GridSettingValue or any other subtype yields null, the same as a
                    // missing key. A null result therefore does not tell absence from an unhandled
                    // type, or from a stored null string.
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        #endregion
    }

    /// <summary>
    /// A numeric integer grid setting.
    /// </summary>
    [DataContract]
    public class GridSettingIntValue : GridSettingValue
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GridSettingIntValue class.
        /// </summary>
        public GridSettingIntValue()
        {
            // A new integer setting defaults to zero.
            this.Value = 0;
        }

        /// <summary>
        /// Initializes a new instance of the GridSettingIntValue class.
        /// </summary>
        public GridSettingIntValue(int value)
        {
            this.Value = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the integer value.
        /// </summary>
        [DataMember]
        public int Value { get; set; }

        #endregion
    }

    /// <summary>
    /// A list of string values grid setting.
    /// </summary>
    [DataContract]
    public class GridSettingStringListValue : GridSettingValue
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GridSettingStringListValue class.
        /// </summary>
        public GridSettingStringListValue()
        {
            // The parameterless form starts with an empty list. The IList constructor may instead
            // store null.
            Value = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of the GridSettingStringListValue class.
        /// </summary>
        public GridSettingStringListValue(IList<string> value)
        {
            Value = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the list of string values.
        /// </summary>
        [DataMember]
        public IList<string> Value { get; set; }

        #endregion
    }

    /// <summary>
    /// A character string grid setting.
    /// </summary>
    [DataContract]
    public class GridSettingStringValue : GridSettingValue
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GridSettingStringValue class.
        /// </summary>
        public GridSettingStringValue()
        {
            // Defaults to an empty string. The string constructor keeps null if it is passed null.
            this.Value = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the GridSettingStringValue class.
        /// </summary>
        public GridSettingStringValue(string value)
        {
            Value = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the character string value.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        #endregion
    }
}
