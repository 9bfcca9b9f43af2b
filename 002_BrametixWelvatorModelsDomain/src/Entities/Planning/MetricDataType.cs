namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    /// <summary>
    /// The data type of a planning metric; the numbers are those of Entities.Base.DataType, since
    /// both are stored in PlanningMetric.DataTypeID.
    /// </summary>
    public enum MetricDataType
    {
        String = 1,
        Number = 2,
        Date = 3,
        List = 4,
        LongString = 5,
        MultiSelect = 6
    }
}
