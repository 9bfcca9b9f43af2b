/*
 * Lists metric data types; each member except Undefined carries a SystemName attribute holding a
 * display string.
 */
using System;
using Brametix.Global.Utilities.Enumerations;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public enum MetricType
    {
        /// <summary>
        /// Undefined is the zero default and has no SystemName attribute.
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
        /// The attribute text here has a space, unlike the member name.
        /// </summary>
        [SystemName("Long String")]
        LongString = 5,
        [SystemName("MultiList")]
        MultiList = 6
    }
}
