using Brametix.Welvator.Models.Domain.Entities.TimeTracking;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Interfaces.TimeTracking
{
    /// <summary>
    /// Timesheets, their rows, values and approvals are mostly read and written in batches of IDs.
    /// </summary>
    public interface ITimeTrackingDal : IDal
    {
        #region Version 9.10 Methods

        /// <summary>
        /// Returns the new timesheet ID, covering the given start and end dates for one user.
        /// </summary>
        Int32 AddTimesheet(Int32 userId, DateTime startDate, DateTime endDate);

        void AddTimesheetApprovers(int timesheetId, IEnumerable<TimesheetApproval> approvers);

        /// <summary>
        /// Adds <see cref="User"/> <see cref="TimesheetRow"/> records.<br />
        /// 
        /// Returns a <see cref="KeyValuePair{TKey, TValue}"/> where the key is the pre-change TimesheetRowID and the value is the new TimesheetRowID.
        /// </summary>
        /// <param name="timesheetId">The <see cref="Timesheet"/> ID to which all of the <paramref name="timesheetRows"/> belong.</param>
        /// <param name="timesheetRows">A collection of <see cref="User"/> <see cref="TimesheetRow"/> records to add. The UserTimesheetRows are identified by the key property and are expected to be unique.</param>
        /// <returns></returns>
        IDictionary<Int32, Int32> AddUserTimesheetRows(Int32 timesheetId, IEnumerable<TimesheetRow> timesheetRows);

        /// <summary>
        /// Removes every approval for one timesheet, not only selected ones.
        /// </summary>
        void DeleteTimesheetApprovals(int timesheetId);

        /// <summary>
        /// Rows are deleted by row ID, not by timesheet.
        /// </summary>
        void DeleteUserTimesheetRows(IEnumerable<Int32> timesheetRowIds);

        IEnumerable<int> GetPoolTimesheetApprovers(int poolId);

        /// <summary>
        /// Looks approvals up by the IDs in their approved-by field.
        /// </summary>
        IEnumerable<int> GetTimesheetApprovalIdsByApprovedByIds(IEnumerable<int> approvedByIds);

        IEnumerable<int> GetTimesheetApprovalIdsByTimesheetIds(IEnumerable<Int32> timesheetIds);

        /// <summary>
        /// The approval ID lookups above return only IDs; records are loaded here.
        /// </summary>
        IEnumerable<TimesheetApproval> GetTimesheetApprovals(IEnumerable<int> approvalIds);

        /// <summary>
        /// Retrieves TimesheetRow IDs for TimesheetRows that reference the <see cref="RatingUnit"/> identified by the given <paramref name="projectIds"/>.
        /// </summary>
        /// <param name="projectIds">A collection of <see cref="RatingUnit.RatingUnitID"/> identifying the <see cref="RatingUnit"/> for which to retrieve all <see cref="TimesheetRow">TimesheetRows</see>.</param>
        /// <returns>A collection of <see cref="TimesheetRow.TimesheetRowID"/> for each <see cref="TimesheetRow"/> which references one or more of the <see cref="RatingUnit">RatingUnits</see> identified by <paramref name="projectIds"/>.</returns>
        IEnumerable<Int32> GetTimesheetRowIdsByProjectIds(IEnumerable<Int32> projectIds);

        IEnumerable<int> GetTimesheetRowIdsByTimesheetId(int timesheetID);

        IEnumerable<TimesheetRow> GetTimesheetRows(IEnumerable<int> rowIds);

        IEnumerable<Timesheet> GetTimesheets(IEnumerable<int> timesheetIds);

        IEnumerable<TimesheetValue> GetTimesheetValues(IEnumerable<int> rowIds);

        IEnumerable<int> GetUserTimesheetIds(Int32 userId);

        void UpdateTimesheet(Timesheet timesheet);

        /// <summary>
        /// Pool approvers are given as a collection of user IDs for one pool.
        /// </summary>
        void UpdatePoolTimesheetApprovers(Int32 poolID, IEnumerable<int> userIds);

        /// <summary>
        /// A single approval date applies to every approval in the batch.
        /// </summary>
        void UpdateTimesheetApprovals(IEnumerable<TimesheetApproval> approvals, DateTime approvalDate);

        /// <summary>
        /// Takes timesheet values, not row objects, despite the rows in the name.
        /// </summary>
        void UpdateUserTimesheetRows(IEnumerable<TimesheetValue> timesheetValues);

        #endregion
    }
}
