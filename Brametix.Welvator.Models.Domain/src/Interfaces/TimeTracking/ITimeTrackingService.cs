using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.TimeTracking;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.TimeTracking
{
    /// <summary>
    /// This interface defined the access points for accessing timesheet information
    /// </summary>
    public interface ITimeTrackingService : IMsd, IUnknown
    {
        /// <summary>
        /// Adds a new timesheet
        /// </summary>
        /// <param name="userId">The user id of the user who is creating the timesheet.</param>
        /// <param name="startDate">The start date of the timesheet.</param>
        /// <param name="endDate">The end date of the timesheet.</param>
        /// <returns>The time sheet id</returns>
        int AddTimesheet(int userId, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Adds approvers to a timesheet
        /// </summary>
        /// <param name="timesheetId">ID of the timesheet.</param>
        /// <param name="approvers">The user ids for the approvers.</param>
        void AddTimesheetApprovers(int timesheetId, IEnumerable<TimesheetApproval> approvers);

        /// <summary>
        /// This method adds user timesheet row
        /// </summary>
        /// <param name="timesheetId">Current timesheet id of the logged in user</param>
        /// <param name="timesheetRows">Collection of timesheet row </param>
        IDictionary<int, int> AddUserTimesheetRows(int timesheetId, IEnumerable<TimesheetRow> timesheetRows);

        /// <summary>
        /// Deletes a timesheet's approvals (approvers and their decisions)
        /// </summary>
        /// <param name="timesheetId">ID of the timesheet.</param>
        void DeleteTimesheetApprovals(int timesheetId);

        /// <summary>
        /// This method delete the user timesheet row
        /// </summary>
        /// <param name="timesheetRowIds">Collection of the time sheet row ids.</param>
        void DeleteUserTimesheetRows(IEnumerable<int> timesheetRowIds);

        /// <summary>
        /// This method returns all the users who would be approving a pool's timesheet
        /// </summary>
        /// <param name="poolId">Id of the pool.</param>
        /// <returns>IEnumerable of user ids</returns>
        IEnumerable<int> GetPoolTimesheetApprovers(int poolId);

        /// <summary>
        /// Gets the timesheet approval ids
        /// </summary>
        /// <param name="approvedByIds">Collection of approved by ids</param>
        /// <returns>Collection of approval ids</returns>
        IEnumerable<int> GetTimesheetApprovalIdsByApprovedByIds(IEnumerable<int> approvedByIds);

        /// <summary>
        /// Gets approvals by the timesheets
        /// </summary>
        /// <param name="timesheetIds">Collection of timesheet ids</param>
        /// <returns>Collection of approval ids</returns>
        IEnumerable<int> GetTimesheetApprovalIdsByTimesheetIds(IEnumerable<int> timesheetIds);

        /// <summary>
        /// Gets timesheet approvals for a collection of ids
        /// </summary>
        /// <param name="approvalIds">Collection of approval ids</param>
        /// <returns>Collection of <see cref="TimesheetApproval"/> objects</returns>
        IEnumerable<TimesheetApproval> GetTimesheetApprovals(IEnumerable<int> approvalIds);

        /// <summary>
        /// Retrieves the ids of the timesheet rows for the collection of projects based on the allocations for the user
        /// </summary>
        /// <param name="projectIds">Collection of project ids</param>
        /// <returns>Collection of timesheet row ids</returns>
        IEnumerable<int> GetTimesheetRowIdsByProjectIds(IEnumerable<int> projectIds);

        /// <summary>
        /// Retrieves the ids for timesheet rows associated with a given timesheet
        /// </summary>
        /// <param name="timesheetID">ID of the timesheet.</param>
        /// <returns>IEnumerable of Timesheet row Ids.</returns>
        IEnumerable<int> GetTimesheetRowIdsByTimesheetId(int timesheetID);

        /// <summary>
        /// Gets the timesheet rows for the given ids
        /// </summary>
        /// <param name="rowIds">Collection of the ids of the time sheet rows.</param>
        /// <param name="getValues">Flag to determine if each row should populate the list of values too</param>
        /// <returns>Collection of actual <see cref="TimesheetRow"/></returns>
        IEnumerable<TimesheetRow> GetTimesheetRows(IEnumerable<int> rowIds, bool getValues);

        /// <summary>
        /// Retrieves the list of timesheets by ids
        /// </summary>
        /// <param name="timesheetIds">Collection of timesheet ids</param>
        /// <returns>A collection a timesheet</returns>
        IEnumerable<Timesheet> GetTimesheets(IEnumerable<int> timesheetIds);

        /// <summary>
        /// This method retrieves user's timesheet
        /// </summary>
        /// <param name="userId">Id of the user.</param>
        /// <returns>IEnumerable of Int</returns>
        IEnumerable<int> GetUserTimesheetIds(int userId);

        /// <summary>
        /// Given a date, returns the start date of that date's week (based on PM_WEEK_START_DAY)
        /// </summary>
        /// <param name="date">A given date</param>
        /// <returns>First date of the date's week</returns>
        DateTime GetWeekStartDate(DateTime date);

        /// <summary>
        /// This method updates a pool's timesheet approvers
        /// </summary>
        /// <param name="poolID">ID of the Pool to update</param>
        /// <param name="userIds">Collection of user ids</param>
        void UpdatePoolTimesheetApprovers(int poolID, IEnumerable<int> userIds);

        /// <summary>
        /// This method updates the time sheet for a user
        /// </summary>
        /// <param name="timesheet">Timesheet to update</param>
        void UpdateTimesheet(Timesheet timesheet);

        /// <summary>
        /// This method updates the timesheet approvals when decisions are made on a timesheet
        /// </summary>
        /// <param name="approvals">Collection of timesheet approvals</param>
        /// <param name="approvalDate">Date the approval was made</param>
        void UpdateTimesheetApprovals(IEnumerable<TimesheetApproval> approvals, DateTime approvalDate);

        /// <summary>
        /// This method updates an existing timesheet rows for a user
        /// </summary>
        /// <param name="timesheetValues">Collection of the user's timesheet values for rows and dates.</param>
        void UpdateUserTimesheetRows(IEnumerable<TimesheetValue> timesheetValues);
    }
}
