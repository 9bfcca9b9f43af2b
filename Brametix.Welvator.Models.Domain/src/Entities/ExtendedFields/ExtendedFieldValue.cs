using System;
using Brametix.Welvator.Models.Domain.Entities.Base;

namespace Brametix.Welvator.Models.Domain.Entities.ExtendedFields
{
    /// <summary>
    /// Represents an extended field value
    /// </summary>
    public class ExtendedFieldValue : EntityBase
    {
        /// <summary>
        /// Gets or sets the ID of the extended fields data type
        /// </summary>
        public int DataTypeID { get; set; }

        /// <summary>
        /// Gets or sets the date value
        /// </summary>
        public DateTime? DateValue { get; set; }

        /// <summary>
        /// Gets or sets the ID of the associated extended field
        /// </summary>
        public int ExtendedFieldId { get; set; }

        /// <summary>
        /// Gets or sets the ID of the object against which the extended field is associated
        /// </summary>
        public int ObjectId { get; set; }

        /// <summary>
        /// Gets or sets the type of the object against which the
        /// extended field is associated
        /// </summary>
        public int ObjectTypeId { get; set; }

        /// <summary>
        /// Gets or sets the desctiption value
        /// </summary>
        public string LongStringValue { get; set; }

        /// <summary>
        /// Gets or sets the multi select value
        /// </summary>
        public string MultiSelectValue { get; set; }

        /// <summary>
        /// Gets or sets the number value
        /// </summary>
        public decimal? NumberValue { get; set; }

        /// <summary>
        /// Gets or sets the string field value
        /// </summary>
        public string StringValue { get; set; }

        /// <summary>
        /// Gets or sets the value, regardless of its data type
        /// </summary>
        public object Value
        {
            // Reads whichever backing field matches DataTypeID, so the type of the returned object
            // depends on that ID rather than on which field was set last.
            get
            {
                // Codes 2, 3, 5 and 6 are the only ones with their own field; any other code,
                // including 0 on a new instance, falls through to StringValue.
                switch (DataTypeID)
                {
                    case (int)DataType.Number:
                        return NumberValue;

                    case (int)DataType.Date:
                        return DateValue;

                    case (int)DataType.LongString:
                        return LongStringValue;

                    case (int)DataType.MultiSelect:
                        return MultiSelectValue;

                    default:
                        return StringValue;
                }
            }

            // Set DataTypeID before assigning Value, since the setter picks its target field from
            // the current ID and never touches the other fields.
            set
            {
                switch (DataTypeID)
                {
                    case (int)DataType.Number:
                        // The unboxing cast needs a boxed decimal; a boxed int such as 5 throws
                        // InvalidCastException here instead of being converted.
                        NumberValue = value == null ? null : (decimal?)(value);
                        break;

                    case (int)DataType.Date:
                        // Only a boxed DateTime is accepted; a date string like "2020-01-31"
                        // throws rather than being parsed.
                        DateValue = value == null ? null : (DateTime?)(value);
                        break;

                    case (int)DataType.LongString:
                        LongStringValue = value == null ? null : (string)(value);
                        break;

                    case (int)DataType.MultiSelect:
                        MultiSelectValue = value == null ? null : (string)(value);
                        break;

                    default:
                        // Unlike the typed branches, any object is accepted here and stored as its
                        // ToString() text, so 12.5m is stored as "12.5".
                        StringValue = value == null ? null : value.ToString();
                        break;
                }
            }
        }
    }
}
