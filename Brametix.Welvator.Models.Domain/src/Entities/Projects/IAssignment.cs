/*
 * An assignment's name plus a start and a deadline, each held as an optional date with an integer
 * type and offset.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    public interface IAssignment
    {
        #region Properties

        System.DateTime? StartDate { get; set; }
        int StartDateType { get; set; }
        int StartDateOffset { get; set; }
        System.DateTime? Deadline { get; set; }
        int DeadlineType { get; set; }
        int DeadlineOffset { get; set; }
        string Name { get; set; }
        #endregion
    }
}
