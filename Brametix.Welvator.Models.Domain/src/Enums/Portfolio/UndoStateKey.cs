/*
 * Keys naming the values an undo state can hold, numbered implicitly from 0 in declared order.
 */
namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
    /// <summary>
    /// Undo state contents
    /// </summary>
    public enum UndoStateKey
    {
        DateValue = 0,
        EndDate,
        ForceIn,
        GateDecision,
        IsClosed,
        IsFiltered,
        IsGateNoteUpdated,
        IsLeftLinkUpdated,
        IsRightLinkUpdated,
        IsUpdated,
        LeftProjectID,
        LinkTypeID,
        LongStringValue,
        MetricID,
        MultiSelectValue,
        Note,
        NumberValue,
        /// <summary>
        /// Keys run alphabetically, so PauseEndDate is 17 and PauseStartDate 18; an insertion
        /// shifts every later key, ending with UndoTimePeriodShift at 30.
        /// </summary>
        PauseEndDate,
        PauseStartDate,
        PhaseID,
        Plans,
        PoolIDs,
        ProjectID,
        ProjectIDs,
        ProjectLinkID,
        Rank,
        ReasonID,
        RightProjectID,
        StartDate,
        StringValue,
        UndoTimePeriodShift
    }
}
