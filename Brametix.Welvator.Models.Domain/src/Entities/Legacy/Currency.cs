using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Defines the structure of a currency entity
    /// </summary>
    [DataContract]
    public sealed class Currency : EntityBase
    {
        #region ReferenceTable
        /// <summary>
        /// Index of Code column
        /// </summary>
        public const int ReferenceTableColumnIndexCode = 0;
        /// <summary>
        /// Index of Name column
        /// </summary>
        public const int ReferenceTableColumnIndexName = 1;
        /// <summary>
        /// Index of ConversionFactor column
        /// </summary>
        public const int ReferenceTableColumnIndexFactor = 2;
        /// <summary>
        /// Index of Format1 column
        /// </summary>
        public const int ReferenceTableColumnIndexFormat1 = 3;
        /// <summary>
        /// Index of Format2 column
        /// </summary>
        public const int ReferenceTableColumnIndexFormat2 = 4;
        /// <summary>
        /// Maximum index which currencies reference table contains
        /// </summary>
        public const int ReferenceTableColumnIndexMax = 4;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Currency"/> class.
        /// </summary>
        public Currency()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Currency"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        public Currency(string code)
            : this()
        {
            // The code is stored as given, with no null or format check.
            Code = code;
        }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        [DataMember()]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [DataMember()]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the DSP conversion factor.
        /// </summary>
        /// <value>The DSP conversion factor.</value>
        [DataMember()]
        public decimal ConversionFactor { get; set; }

        /// <summary>
        /// Gets or sets the Format1.
        /// </summary>
        [DataMember()]
        public string Format1 { get; set; }

        /// <summary>
        /// Gets or sets the Format2.
        /// </summary>
        [DataMember()]
        public string Format2 { get; set; }

        /// <summary>
        /// Gets or sets the order correspond to ordering in Currency reference table.
        /// </summary>
        /// <value>The order.</value>
        [DataMember()]
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets the is active flag.
        /// </summary>
        /// <value>The is active flag.</value>
        [DataMember()]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the is corporate currency flag.
        /// </summary>
        /// <value>The is corporate currency flag.</value>
        [DataMember()]
        public bool IsCorporateCurrency { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is corporation currency was set].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is corporation currency was set]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool CorporateCurrencyPreviouslySet { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        [DataMember()]
        public string DisplayName { get; set; }
    }
}
