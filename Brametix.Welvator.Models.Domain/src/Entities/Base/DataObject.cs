/*
 * Carries one value in typed slots: string, long string, number, date, list and multi-select.
 * DataTypeID chooses which slot Value returns as text. ModelDataObject is a smaller record for a
 * model object. Both classes throw a BrametixException from EnsureObjectID when ObjectID is null,
 * so callers invoke it before relying on the ID.
 */
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Models.Domain;
using Brametix.Global.Models.Domain.Exceptions;
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Base
{
    public class DataObject
    {
        public string SystemName { get; set; }
        public string CustomName { get; set; }
        public int? DataTypeID { get; set; }

        public string StringValue { get; set; }
        public string LongStringValue { get; set; }
        public bool? IsPortfolioObject { get; set; }
        public bool? IsCalculated { get; set; }
        public decimal? NumberValue { get; set; }
        public int? Precision { get; set; }
        public DateTime? DateValue { get; set; }

        public int? ObjectID { get; set; }
        public int? ObjectTypeID { get; set; }
        public int? ListValueID { get; set; }
        /// <summary>
        /// Value never reads CompleteListValue; type 4 returns the ListValue string.
        /// </summary>
        public MetricListValue CompleteListValue { get; set; }
        public string ListValue { get; set; }
        public string MultiSelectValue { get; set; }
        /// <summary>
        /// Maps DataTypeID to a slot: 1 string, 2 number, 3 date, 4 list text, 5 long string, 6
        /// multi-select. A null DataTypeID counts as 0 and, like any other unmatched code, gives
        /// null. Numbers and dates are formatted with ToString under the current culture, so
        /// NumberValue 1.50 with DataTypeID 2 returns "1.50" where the decimal separator is a
        /// period.
        /// </summary>
        public string Value
        {
            get
            {
                switch (this.DataTypeID ?? 0)
                {
                    case 5:
                        return LongStringValue;
                    case 1:
                        return StringValue;
                    case 3:
                        // An unset date or number yields null rather than an empty string.
                        return DateValue.HasValue ? DateValue.Value.ToString() : null;
                    case 2:
                        return NumberValue.HasValue ? NumberValue.Value.ToString() : null;
                    case 4:
                        return ListValue;
                    case 6:
                        return MultiSelectValue;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Throws an exeception if the PlanningNodeMetric ObjectID is not set.
        /// </summary>
        public void EnsureObjectID()
        {
            if (!ObjectID.HasValue)
            {
                throw new BrametixException("Planning node metric ID is not set.");
            }
        }

    }



    public class ModelDataObject
    {
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public int? ObjectID { get; set; }
        public int? ClassID { get; set; }
        public int? ModelID { get; set; }

        /// <summary>
        /// Throws an exeception if the PlanningNodeMetric ObjectID is not set.
        /// </summary>
        public void EnsureObjectID()
        {
            if (!ObjectID.HasValue)
            {
                throw new BrametixException("Planning node metric ID is not set.");
            }
        }
    }

}
