using System;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Global.Utilities.Enumerations;

namespace Brametix.Welvator.Models.Domain.Entities.Base
{
    /// <summary>
    /// Values are kept as numbers. Undefined (0) is what an unset field defaults to.
    /// </summary>
    [Serializable]
    [Javascript]
    public enum DataType
    {
        /// <summary>
        ///   Data type which is not defined will default to this designation.
        /// </summary>
        Undefined = 0,

        [SystemName("String")]
        String = 1,

        [SystemName("Number")]
        Number = 2,

        [SystemName("Date")]
        Date = 3,

        [SystemName("List")]
        List = 4,

        /// <summary>
        /// The system name contains a space, so lookups by name must match "Long String" exactly.
        /// </summary>
        [SystemName("Long String")]
        LongString = 5,

        [SystemName("MultiList")]
        MultiList = 6,

        /// <summary>
        /// The name planning metrics give MultiList.
        /// </summary>
        MultiSelect = MultiList
    }
}
