using System.Collections.Generic;
using System.Data;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Entities.Reporting;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Queries
{
    /// <summary>
    /// Defines methods that are intended to be exposed by QueryDAL instances.
    /// </summary>
    public interface IQueriesDal : IDal
    {
        #region Query Management
        /// <summary>
        /// Gets and returns the list of queries corresponding to the given queryID list.
        /// </summary>
        /// <param name="queryIds">List of queryIDs to get query objects for.</param>
        /// <returns>A list of corresponding query objects.</returns>
        IList<Query> GetQueries(IEnumerable<int> queryIds);

        /// <summary>
        /// Adds a new query and parameter records for the given query object.
        /// </summary>
        /// <param name="query"><see cref="Query"/> object containing data for the new query.</param>
        void AddQuery(Query query);

        /// <summary>
        /// Runs the given parameterized SQL statement with the given parameters.
        /// </summary>
        /// <param name="sql">Parameterized SQL query command text.</param>
        /// <returns>Results of query execution as an enumeration of Rvp Ids.</returns>
        IEnumerable<string> ExecuteQuery(string sql);

        /// <summary>
        /// Runs the given parameterized SQL statement with the given parameters.
        /// </summary>
        /// <param name="sql">Parameterized SQL query command text.</param>
        /// <returns>Results of query execution as a DataTable.</returns>
        DataTable ExecuteQueryAsDataTable(string sql);

        /// <summary>
        /// Runs the given parameterized SQL statement with the given parameters, formatted for the HTML report
        /// </summary>
        /// <param name="sql">Parameterized SQL query command text.</param>
        /// <returns>Results of query execution as a DataTable.</returns>
        HtmlReportData ExecuteQueryAsHtmlReportData(string sql);

        /// <summary>
        /// Gets the details of an Excel Report
        /// </summary>
        /// <param name="excelReportID">Contains data for the Excel Report to retrieve</param>
        /// <returns>Object containing Excel Report Details for the given id.</returns>
        ExcelReport GetExcelReport(int excelReportID);

        /// <summary>
        /// Retrieves a <see cref="Query"/> entity by the specified ID.
        /// </summary>
        /// <param name="id">Id of the <see cref="Query"/> entity.</param>
        /// <returns><see cref="Query"/> object for the given id.</returns>
        Query GetQuery(int id);

        /// <summary>
        /// Gets a list of query group names, and their IDs
        /// </summary>
        /// <returns>Collection of distinct query group names.</returns>
        IEnumerable<KeyValuePair<int, string>> GetQueryGroupNames();

        /// <summary>
        /// Saves the defined Query to the database.
        /// </summary>
        /// <param name="query">Contains the data to insert / update.</param>
        void UpdateQuery(Query query);

        /// <summary>
        /// Gets the details of an HTML Report
        /// </summary>
        /// <param name="id">Contains data for the HTML Report to retrieve</param>
        /// <returns>Object containing Html Report Details for the given id.</returns>
        HtmlReport GetHtmlReport(int id);

        /// <summary>
        /// Gets the unparsed ListQueryNames (tokens), as a list.
        /// </summary>
        /// <returns>List of metadata codes defined in the meta dictionary.</returns>
        IEnumerable<MetadataCode> GetMetadataCodes();

        /// <summary>
        /// Gets html reports of the specified category.
        /// </summary>
        /// <param name="categoryID">Contains data for the HTML Report to retrieve</param>
        /// <returns>List of Html Reports for the specified category.</returns>
        List<HtmlReport> GetHtmlReports(int? categoryID);
        #endregion

        #region User Report Notification Management
        /// <summary>
        /// Gets the full user report notification table as a list of entities.
        /// </summary>
        /// <returns>List of UserReportNotifications</returns>
        List<UserReportNotification> GetReportNotifications();
        
        /// <summary>
        /// Returns the UserReportNotifications requested by ReportID
        /// </summary>
        /// <param name="reports">List of the query ids of the reports we want to look at usage on</param>
        /// <returns>List of UserReportNotifications</returns>
        List<UserReportNotification> GetSpecificReportsForNotifications(List<int> reports);

        /// <summary>
        /// Returns specific user report notifications for a specific list of users.
        /// </summary>
        /// <param name="userIDs">The list of user IDs we want to look at report notifications for</param>
        /// <returns>List of user report notifications</returns>
        List<UserReportNotification> GetUserReportNotificationsConfiguration(List<int> userIDs);

        /// <summary>
        /// Update the data in the UserReportNotification table.
        /// </summary>
        /// <param name="notifications">A list of the user notification configurations for existing users</param>
        void UpdateUserReportNotifications(List<UserReportNotification> notifications);
        #endregion
    }
}
