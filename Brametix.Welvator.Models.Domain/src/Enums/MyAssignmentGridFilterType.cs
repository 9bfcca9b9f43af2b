namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Types of filter applied to column data in the My Assignments grid.
    /// </summary>
    public enum MyAssignmentGridFilterType
    {
        /// <summary>
        /// None is 0.
        /// </summary>
        None,
        String,
        Date,
        Stage,
        AssignmentType,
        AssignmentStatus
    }
}
