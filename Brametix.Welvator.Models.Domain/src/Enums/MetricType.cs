using System;
using Brametix.Global.Utilities.Enumerations;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    ///   The system values of the MetricType correspond to the valid sections of
    ///   the SysDataType enclosure for the metric section system values of the
    ///   Data Section.  This is stored in the character datatype database column
    /// </summary>
    [Serializable]
    public enum MetricType
    {
        /// <summary>
        ///   Metric type which is not defined will default to this designation.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// SystemName and WorkbookDisplayValue agree except for MultiList, which is shown as
        /// "Multi-select List".
        /// </summary>
        [SystemName("String")]
        [WorkbookDisplayValue("String")]
        String = 1,

        [SystemName("Number")]
        [WorkbookDisplayValue("Number")]
        Number = 2,

        [SystemName("Date")]
        [WorkbookDisplayValue("Date")]
        Date = 3,

        [SystemName("List")]
        [WorkbookDisplayValue("List")]
        List = 4,

        [WorkbookDisplayValue("Long String")]
        [SystemName("Long String")]
        LongString = 5,

        [WorkbookDisplayValue("Multi-select List")]
        [SystemName("MultiList")]
        MultiList = 6
    }
}
