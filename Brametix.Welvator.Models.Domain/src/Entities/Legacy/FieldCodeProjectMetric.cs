using System;

using Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Utilities.DateTimes;
using Brametix.Global.Utilities.Strings;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// A specialized project metric that is used with field code attributes to substitue these values into templates.
    /// </summary>
    public class FieldCodeProjectMetric : ProjectMetric
    {
        /// <summary>
        /// Gets or sets the description value.
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Gets or sets the metric long string value, which may be plain text or enum data.
        /// </summary>
        public String LongStringValue { get; set; }

        /// <summary>
        /// Gets or sets the metric's list selection values, which may be a concatenated string.
        /// </summary>
        public String MultiSelectValue { get; set; }

        /// <summary>
        /// Gets or sets the net present value value in the corporate currency.
        /// </summary>
        public Decimal CorporateCurrencyValue { get; set; }

        /// <summary>
        /// Gets or sets the net present value value in the project's currency.
        /// </summary>
        public Decimal ProjectCurrencyValue { get; set; }

        /// <summary>
        /// Gets or sets whether this metric has been initialized, from the associated phase
        /// (when the project has no metric values entered).
        /// </summary>
        public Boolean IsInitialized { get; set; }

        /// <summary>
        /// Gets or sets the group name of the metric.
        /// </summary>
        public String GroupName { get; set; }

        /// <summary>
        /// Gets or sets the mask that is used to format number values.
        /// </summary>
        /// <value>
        /// The numeric mask.
        /// </value>
        /// <remarks>
        /// This is to allow the querying of the project metric numerical mask so that it can be
        /// used to format the number when it is being replaced in the template/document.
        /// </remarks>
        public String NumericMask { get; set; }

        /// <summary>
        /// Gets or sets the first format for the corporate currency.
        /// </summary>
        public String CorporateCurrencyFormat1 { get; set; }

        /// <summary>
        /// Gets or sets the second format for the corporate currency.
        /// </summary>
        public String CorporateCurrencyFormat2 { get; set; }

        /// <summary>
        /// Gets or sets the first format for the project currency.
        /// </summary>
        public String ProjectCurrencyFormat1 { get; set; }

        /// <summary>
        /// Gets or sets the second format for the project currency.
        /// </summary>
        public String ProjectCurrencyFormat2 { get; set; }

        /// <summary>
        /// Converts the current metric to a string value of the specified <see cref="PrimaryQualifier"/>.
        /// </summary>
        /// <param name="primaryQualifier">The <see cref="PrimaryQualifier"/> to convert to.</param>
        /// <param name="secondaryQualifier">The <see cref="SecondaryQualifier"/> to convert to.</param>
        /// <param name="encoder">The <see cref="IFieldCodeEncoder"/> to use.</param>
        /// <param name="useNumericMask">Is it okay to use the NumericMask</param>
        /// <exception cref="ArgumentNullException">
        /// If <paramref name="encoder"/> is null.
        /// </exception>
        /// <returns>
        /// A string value representing the property in question.
        /// </returns>
        public String ToString(PrimaryQualifier primaryQualifier, SecondaryQualifier secondaryQualifier, IFieldCodeEncoder encoder, bool useNumericMask)
        {
            // The encoder is checked before the IsActive test, so a null encoder throws even for
            // an inactive metric.
            if (encoder == null)
            {
                throw new ArgumentNullException("encoder");
            }

            // Check for overrides.
            if (!this.IsActive)
            {
                // Free the metric from field code context, because it's inactive.
                return String.Empty;
            }

            // We modify the primary qualifier from here forward.
            // If it is already WRONG for enum or multi, it WILL
            // be WRONG here.
            String result = String.Empty;
            // List-item qualifiers only make sense for List and MultiList. For any other type they
            // fall back to None, so the raw value is shown instead of an encoded list.
            if ((this.DataTypeID != (Int32)Brametix.Welvator.Models.Domain.Entities.Base.DataType.List)
                && (this.DataTypeID != (Int32)Brametix.Welvator.Models.Domain.Entities.Base.DataType.MultiList))
            {
                switch (primaryQualifier)
                {
                    case PrimaryQualifier.ListItems_Comma:
                    case PrimaryQualifier.ListItems_CR:
                    case PrimaryQualifier.ListItems_Pipe:
                    case PrimaryQualifier.ListItems_Table:
                        {
                            primaryQualifier = PrimaryQualifier.None;
                            break;
                        }
                }
            }

            // At this point, we know the primary qualifier should be correct in context.
            // Switch on this value only going forward.
            switch (primaryQualifier)
            {
                // The caller wants the display name to be displayed.
                case PrimaryQualifier.DisplayName:
                    {
                        result = this.CustomName;
                        break;
                    }

                // The caller wants the description to be displayed.
                case PrimaryQualifier.Description:
                    {
                        result = this.Description;
                        break;
                    }

                // The caller wants the metric data type name to be displayed.
                case PrimaryQualifier.DataType:
                    {
                        result = this.DataTypeName;
                        break;
                    }

                // The caller wants the net present value of this metric, in the
                // corporate currency.
                case PrimaryQualifier.CorporateCurrency:
                    {
                        // CorporateCurrency and ProjectCurrency format the separate currency
                        // properties whatever the data type, and NumberValue is ignored.
                        result = this.FormatCurrency(
                            this.CorporateCurrencyValue, secondaryQualifier, this.CorporateCurrencyFormat1, this.CorporateCurrencyFormat2);
                        break;
                    }

                // The caller wants the net present value of this metric, in the
                // project's currency.
                case PrimaryQualifier.ProjectCurrency:
                    {
                        result = this.FormatCurrency(
                            this.ProjectCurrencyValue, secondaryQualifier, this.ProjectCurrencyFormat1, this.ProjectCurrencyFormat2);
                        break;
                    }

                // The caller wants a list of item values (enumeration values, typically). The
                // list of items is terminated with the terminator character passed in.
                case PrimaryQualifier.ListItems_Pipe:
                case PrimaryQualifier.ListItems_Comma:
                case PrimaryQualifier.ListItems_CR:
                case PrimaryQualifier.ListItems_Table:
                    {
                        // The list output comes from EnumMetricData, not from the selected value,
                        // and is still passed through EncodeDisplayValue below.
                        result = encoder.EncodeMetricListItems(this.EnumMetricData, primaryQualifier);
                        break;
                    }

                // The caller wants the current value.
                default:
                    {
                        // Any data type not listed below, such as a bare None, leaves the result
                        // as an empty string.
                        switch ((Brametix.Welvator.Models.Domain.Entities.Base.DataType)this.DataTypeID)
                        {
                            case Brametix.Welvator.Models.Domain.Entities.Base.DataType.Date:
                                {
                                    // Date-time must be literal.
                                    result = this.DateValue.HasValue ? this.DateValue.Value.ToUserDateString(false) : string.Empty;
                                    
                                    break;
                                }

                            case Brametix.Welvator.Models.Domain.Entities.Base.DataType.Number:
                                {
                                    // Check for currency type
                                    if (this.IsCurrency)
                                    {
                                        // Currency numbers always use the project currency
                                        // formats. A secondary qualifier other than Format1 or
                                        // Format2 falls back to MetricPrecision.
                                        result = this.NumberValue.HasValue ? this.FormatCurrency(this.NumberValue.Value, secondaryQualifier, this.ProjectCurrencyFormat1, this.ProjectCurrencyFormat2) : string.Empty;

                                        break;
                                    }

                                    // Check for numeric masks first.
                                    if (useNumericMask && !StringUtils.IsNullOrWhiteSpace(this.NumericMask))
                                    {
                                        result = this.NumberValue.HasValue ? FormatWithCustom(this.NumberValue.Value, this.NumericMask) : string.Empty;

                                        break;
                                    }

                                    result = this.NumberValue.HasValue ? this.FormatWithPrecision(this.NumberValue.Value) : string.Empty;
                                    
                                    break;
                                }

                            case Brametix.Welvator.Models.Domain.Entities.Base.DataType.String:
                                {
                                    // Plain strings must be literal, but cannot be null.
                                    result = this.StringValue ?? String.Empty;
                                    break;
                                }

                            case Brametix.Welvator.Models.Domain.Entities.Base.DataType.List:
                                {
                                    // Enumerations must be literal, but cannot be null. Note
                                    // that enumeration values that look like arbitrary text 
                                    // should be trapped instead by one of the top-level if
                                    // statements, so it's okay to be literal about enum values.
                                    result = StringUtils.IsNullOrWhiteSpace(this.StringValue) ? String.Empty : this.StringValue;
                                    // This removes the marker the system stores for an empty
                                    // selection, so an unselected list renders as empty.
                                    result = result.Replace("[ELVABEX_NO_VALUE_SELECTED]", String.Empty);
                                    break;
                                }

                            case Brametix.Welvator.Models.Domain.Entities.Base.DataType.LongString:
                                {
                                    // Plain long strings must be literal, but cannot be null.
                                    result = this.LongStringValue ?? String.Empty;
                                    break;
                                }

                            case Brametix.Welvator.Models.Domain.Entities.Base.DataType.MultiList:
                                {
                                    // Enumerations must be literal, but cannot be null. Note
                                    // that enumeration values that look like arbitrary text 
                                    // should be trapped instead by one of the top-level if
                                    // statements, so it's okay to be literal about enum values.
                                    result = StringUtils.IsNullOrWhiteSpace(this.MultiSelectValue) ? String.Empty : this.MultiSelectValue;
                                    // Stored multi-select values are pipe-separated. For example,
                                    // "A|B|C" renders as "A; B; C".
                                    result = result.Replace("|", "; ");
                                    break;
                                }
                        }

                        break;
                    }
            }

            // Every branch passes through the encoder, including the empty result for a null
            // value. CustomName, Description or DataTypeName can still be null here.
            result = encoder.EncodeDisplayValue(result);
            
            return result;
        }

        /// <summary>
        /// Formats the specified value based on <see cref="SecondaryQualifier"/>, the <see cref="MetricPrecision"/> property or one of the specified formats.
        /// </summary>
        /// <param name="value">The value to format.</param>
        /// <param name="qualifier">The <see cref="SecondaryQualifier"/>.</param>
        /// <param name="format1">The first format to use.</param>
        /// <param name="format2">The second format to use.</param>
        /// <returns>A string representation of the formated value.</returns>
        private String FormatCurrency(Decimal value, SecondaryQualifier qualifier, String format1, String format2)
        {
            string result;
            String format = null;

            if (qualifier == SecondaryQualifier.Format1)
            {
                format = format1;
            }
            else if (qualifier == SecondaryQualifier.Format2)
            {
                format = format2;
            }

            // A whitespace-only custom format counts as no format, so the value falls back to
            // MetricPrecision.
            if (!StringUtils.IsNullOrWhiteSpace(format))
            {
                result = FormatWithCustom(value, format);
            }
            else
            {
                result = this.FormatWithPrecision(value);
            }

            return result;
        }

        /// <summary>
        /// Formats the value using the specified format string.
        /// </summary>
        /// <param name="value">The value to format.</param>
        /// <param name="format">The format to use.</param>
        /// <returns>A string representation of the formated value.</returns>
        private static String FormatWithCustom(Decimal value, String format)
        {
            // The format text is spliced into a composite format string. A format containing
            // braces breaks the format string and throws FormatException, and the current culture
            // applies.
            return String.Format(@"{0:" + format + "}", value);
        }

        /// <summary>
        /// Formats the value using the metric's precision value.
        /// </summary>
        /// <param name="value">The value to format.</param>
        /// <returns>A string representation of the formated value.</returns>
        private String FormatWithPrecision(Decimal value)
        {
            // Must use this method to preserve the precision of "0" precision values.
            // Precision "0" values are excluded by {0:f}.
            return String.Format(@"{0:f" + this.MetricPrecision + "}", value);
        }
    }
}
