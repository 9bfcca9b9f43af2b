using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.TimeTracking;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.TimeTracking
{
    /// <summary>
    /// This interface defined the access points for accessing time tracking information
    /// </summary>
    public interface ITimeTrackingManager : IMsd, IUnknown
    {
        /// <summary>
        /// This method adds a new timesheet
        /// </summary>
        /// <param name="userId">The user id of the user who is creating the timesheet.</param>
        /// <param name="startDate">The start date of the timesheet.</param>
        /// <param name="endDate">The end date of the timesheet.</param>
        /// <returns>int - The time sheet id</returns>
        int AddTimesheet(int userId, DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method adds approvers to a timesheet
        /// </summary>
        /// <param name="timesheet">The time sheet</param>
        void AddTimesheetApprovers(Timesheet timesheet);

        /// <summary>
        /// This method adds additional rows to a user's timesheet
        /// </summary>
        /// <param name="timesheetId">Current timesheet id of the logged in user</param>
        /// <param name="timesheetRows">Collection of timesheet row.</param>
        IDictionary<int, int> AddUserTimesheetRows(int timesheetId, IEnumerable<TimesheetRow> timesheetRows);

        /// <summary>
        /// This method approves a timesheet, and should be used when an approver approves the timesheet of resource in his teams
        /// </summary>
        /// <param name="timesheet">The timesheet to approve</param>
        void ApproveTimesheet(Timesheet timesheet);

        /// <summary>
        /// This method deletes the timesheet rows for a specific id
        /// </summary>
        /// <param name="timesheetRowIds">Collection of the time sheet row ids.</param>
        void DeleteUserTimesheetRows(IEnumerable<int> timesheetRowIds);
        
        /// <summary>
        /// Method to retrieve a list of timesheets
        /// </summary>
        /// <param name="timesheetIds">Collection of the time sheet ids.</param>
        /// <param name="isApproval">Flag to determine if the list being retrieved is for approvals, used to determine if showing open vs. open/rejected timesheets for users</param>
        /// <returns>IEnumerable of Timesheet.</returns>
        IEnumerable<Timesheet> GetTimesheets(IEnumerable<int> timesheetIds, bool isApproval);

        /// <summary>
        /// This method returns all the users who would be approving a pool's timesheet
        /// </summary>
        /// <param name="poolId">Id of the pool.</param>
        /// <returns>IEnumerable of user ids</returns>
        IEnumerable<int> GetPoolTimesheetApprovers(int poolId);

        /// <summary>
        /// Determines all the timesheets the current user can approve
        /// </summary>
        /// <returns>IEnumerable of Timesheets</returns>
        IEnumerable<Timesheet> GetApprovalTimesheets();

        /// <summary>
        /// This method retrieves time sheet row id's for a specific project
        /// </summary>
        /// <param name="projectIds">Collection of the project ids.</param>
        /// <returns>Collection of the time sheet row ids.</returns>
        IEnumerable<int> GetTimesheetRowIdsByProjectIds(IEnumerable<int> projectIds);

        /// <summary>
        /// Retrieves the user's timesheet given the start date and end date of the week
        /// </summary>
        /// <param name="startDate">Start date of the week</param>
        /// <param name="endDate">End date of the week</param>
        /// <returns>Timesheet for the week</returns>
        Timesheet GetUserTimesheet(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Given a date, returns the start date of that date's week (based on PM_WEEK_START_DAY)
        /// </summary>
        /// <param name="date">A given date</param>
        /// <returns>First date of the date's week</returns>
        DateTime GetWeekStartDate(DateTime date);

        /// <summary>
        /// Method to reject a timesheet
        /// </summary>
        /// <param name="timesheet">Timesheet to reject</param>
        void RejectTimesheet(Timesheet timesheet);

        /// <summary>
        /// Method to Reopen a timesheet
        /// </summary>
        /// <param name="timesheet">Timesheet to reopen</param>
        void ReOpenTimesheet(Timesheet timesheet);

        /// <summary>
        /// This method submits a timesheet
        /// </summary>
        /// <param name="timesheet">Timesheet to submit</param>
        void SubmitTimesheet(Timesheet timesheet);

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
        /// This method updates an existing timesheet rows for a user
        /// </summary>
        /// <param name="timesheetValues">Collection of the user's timesheet values for rows and dates.</param>
        void UpdateUserTimesheetRows(IEnumerable<TimesheetValue> timesheetValues);
    }
}
