namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Columns of the deliverables and activities sheet; "d" columns hold downloaded values, "u" columns hold uploaded values.
    /// </summary>
    public enum DeliverablesActivitiesColumns
    {
        /// <summary>
        /// Each value is the zero-based column index. Columns 0 to 12 are downloaded values and 13
        /// to 22 are uploaded values.
        /// </summary>
        dDeliverableID = 0,
        dActivityID = 1,
        dPhaseID = 2,
        dDeliverableStageName = 3,
        dName = 4,
        dOwner = 5,
        dOwnerLogin = 6,
        dStart = 7,
        dDeadline = 8,
        dFunction = 9,
        dFunctionSystemName = 10,
        dStatusID = 11,
        dStatusNotes = 12,
        /// <summary>
        /// uAction is the first upload column, at index 13.
        /// </summary>
        uAction = 13,
        uDeliverableID = 14,
        uActivityID = 15,
        uName = 16,
        uOwnerLogin = 17,
        uStart = 18,
        uDeadline = 19,
        uFunctionSystemName = 20,
        uStatusID = 21,
        uStatusNotes = 22
    }
}
