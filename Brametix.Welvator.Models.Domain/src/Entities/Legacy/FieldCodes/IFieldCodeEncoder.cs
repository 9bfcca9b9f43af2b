using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes
{
    /// <summary>
    /// Encoding turns plain values into field-code text.
    /// </summary>
    public interface IFieldCodeEncoder
    {
        /// <summary>
        /// Encodes indicated value if required.
        /// </summary>
        /// <param name="displayValue">
        ///   Unencoded display value.
        /// </param>
        /// <returns>
        /// Encoded string
        /// </returns>
        string EncodeDisplayValue(string displayValue);

        /// <summary>
        /// Encodes an indicated list of items.
        /// </summary>
        /// <param name="list">
        /// List of unencoded strings.
        /// </param>
        /// <param name="qualifier">
        /// Qualifier indicating the type of list to encode.
        /// </param>
        /// <returns>
        /// List composed of encodes strings.
        /// </returns>
        string EncodeMetricListItems(IEnumerable<string> list, PrimaryQualifier qualifier);
    }
}
