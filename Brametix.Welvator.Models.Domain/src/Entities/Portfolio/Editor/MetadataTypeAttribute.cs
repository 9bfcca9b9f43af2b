/*
 * Attaches display name, system name, data type and optional procedure name, precision and
 * editable flag to individual enum members. GetAttribute takes an enum value, finds its member
 * field by reflection and returns the attribute placed on it. SystemName adds a fixed prefix on
 * every read, while Ensure checks the raw stored values, so a caller usually fetches the attribute
 * first and then calls Ensure before using ProcedureName.
 */
using System;
using System.Reflection;
using Brametix.Welvator.Models.Domain.Entities.Base;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Specifies the meta-data type of an enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MetadataTypeAttribute : Attribute
    {
        /// <summary>
        /// Added in front of the stored system name by the SystemName getter; for example, a stored
        /// name "Rank" reads back as "MD¦Rank".
        /// </summary>
        public const string SystemNamePrefix = "MD¦";
        public const string GateDateSystemNamePrefix = "PG¦ProjectGateDate-";
        private string _displayName;
        /// <summary>
        /// Stored without the prefix, so Ensure can still detect an empty name.
        /// </summary>
        private string _systemName;
        private DataType _dataType;
        private string _procedureName;
        private int _precision;
        private bool _isEditable;

        public string DisplayName
        {
            get
            {
                return this._displayName;
            }
        }

        /// <summary>
        /// String concatenation treats null as empty, so this getter never returns null: a null
        /// stored name reads back as just the prefix.
        /// </summary>
        public string SystemName
        {
            get
            {
                return SystemNamePrefix + this._systemName;
            }
        }

        public DataType DataType
        {
            get
            {
                return this._dataType;
            }
        }

        /// <summary>
        /// Neither constructor sets this, so it stays null unless given as a named argument in the
        /// attribute usage, and Ensure throws in that case.
        /// </summary>
        public string ProcedureName
        {
            get
            {
                return this._procedureName;
            }
            set
            {
                this._procedureName = value;
            }
        }

        /// <summary>
        /// Defaults to 0 and IsEditable to false when not named in the attribute usage; Ensure
        /// checks neither.
        /// </summary>
        public int Precision
        {
            get
            {
                return this._precision;
            }
            set
            {
                this._precision = value;
            }
        }

        public bool IsEditable
        {
            get
            {
                return this._isEditable;
            }
            set
            {
                this._isEditable = value;
            }
        }

        public MetadataTypeAttribute(string displayName, string systemName, DataType dataType)
        {
            this._displayName = displayName;
            this._systemName = systemName;
            this._dataType = dataType;
        }

        /// <summary>
        /// Reuses the display name as the system name, so ("Rank", DataType.Number) yields
        /// SystemName "MD¦Rank".
        /// </summary>
        public MetadataTypeAttribute(string displayName, DataType dataType)
            : this(displayName, displayName, dataType)
        {
        }

        /// <summary>
        /// Gets the <see cref="MetadataTypeAttribute"/> associated with the given <c>value</c>.
        /// </summary>
        /// <param name="value">An enum value that should have a associated <see cref="MetadataTypeAttribute"/> attribute.</param>
        /// <returns>The <see cref="MetadataTypeAttribute"/> associated with the given <c>value</c>.</returns>
        public static MetadataTypeAttribute GetAttribute(object value)
        {
            // Checked first because GetType on null would throw NullReferenceException instead.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            Type type = value.GetType();

            if (!type.IsEnum)
            {
                throw new InvalidOperationException(
                    string.Format("Type \"{0}\" must be enum.", type));
            }

            // Enum.GetName returns null for a value that matches no declared member, such as an
            // unlisted integer cast to the enum, and GetField then throws ArgumentNullException
            // before the checks below. The false argument means only attributes declared directly
            // on the field are read.
            object[] attributes =
                type
                    .GetField(Enum.GetName(type, value))
                    .GetCustomAttributes(typeof(MetadataTypeAttribute), false);

            // AttributeUsage leaves AllowMultiple at false, so a member can carry at most one such
            // attribute and the first entry is the only one.
            if (attributes.Length > 0)
            {
                return (MetadataTypeAttribute)attributes[0];
            }

            throw new InvalidOperationException(
                string.Format(
                    "{0}.{1} does not have the MetadataTypeAttribute.",
                    type,
                    Enum.GetName(type, value)));
        }

        /// <summary>
        /// Checks the three string values that have no usable default; SystemName is checked on its
        /// raw stored form, since the prefixed form is never empty.
        /// </summary>
        public void Ensure()
        {
            if (string.IsNullOrEmpty(this._displayName))
            {
                throw new InvalidOperationException("MetadataTypeAttribute.DisplayName is empty.");
            }

            if (string.IsNullOrEmpty(this._systemName))
            {
                throw new InvalidOperationException("MetadataTypeAttribute.SystemName is empty.");
            }

            if (string.IsNullOrEmpty(this._procedureName))
            {
                throw new InvalidOperationException("MetadataTypeAttribute.ProcedureName is empty.");
            }
        }
    }
}
