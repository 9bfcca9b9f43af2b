using System.Collections.Generic;
using System.Data;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Entities.Reporting;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Queries
{
    /// <summary>
    /// Defines methods that are intended to be exposed by QueryManager instances.
    /// </summary>
    public interface IQueriesManager : IMsd
    {
        #region Query Management
        /// <summary>
        /// Runs the given parameterized SQL statement with the given parameters.
        /// </summary>
        /// <param name="sql">Parameterized SQL query command text.</param>
        /// <param name="paramXml">XML Containing the parameters to run the query with.</param>
        /// <returns>Results of query execution as a DataTable.</returns>
        DataTable ExecuteQueryAsDataTable(string sql, string paramXml);

        /// <summary>
        /// Gets the Query entity for the ListQuery for which the Excel Report
        /// should get the results.
        /// </summary>
        /// <param name="request">Request containing the long names for the metadata codes to identify the list query for which the Excel report should get the results</param>
        /// <param name="returnAllRows">Whether or not to get all the rows from the query results, or limit to only 100 rows.</param>
        Query GetExcelReportQuery(ListQueryRequest request, bool returnAllRows);

        /// <summary>
        /// Gets the enumeration values allowed for the list query with the given QueryID.
        /// </summary>
        /// <param name="queryID">ID of the query to get the enumeration values for.</param>
        /// <returns>Collection of allowed list query enumeration values.</returns>
        IEnumerable<string> GetQueryListEnumeration(int queryID);

        /// <summary>
        /// Gets the list of values allowed for the list query specified in the request.
        /// </summary>
        /// <param name="request">Request containing the long names for the metadata codes to identify the list query, and a list of what other lists the query depends on, with their corresponding values.</param>
        /// <param name="returnAllRows">Whether or not to get all the rows from the query results, or limit to only 100 rows.</param>
        /// <returns>Collection of allowed list query values.</returns>
        ListQueryResponse GetQueryListValues(ListQueryRequest request, bool returnAllRows);

        #endregion

        #region User Report Notification Management
        /// <summary>
        /// Gets a list of the system reports selected to be celebrated to a user for the users given.
        /// </summary>
        /// <param name="userIDs">The list of user IDs that we want to get the notifications for</param>
        /// <returns>A list containing all the report notification records for all the reports for the given users.</returns>
        List<UserReportNotification> GetUserReportNotificationsConfiguration(List<int> userIDs);
        #endregion

        /// <summary>
        /// Gets the full html report from its sections
        /// </summary>
        /// <param name="reportId">The id of the report that we want to get.</param>
        /// <param name="userID">Id of the user to whom the report pertains</param>
        /// <returns>HtmlReport object that contains each section of the html report.</returns>
        HtmlReport GetHtmlReportFull(int reportId, int? userID = null);
        
        /// <summary>
        /// Fully parses query tokens into fully-qualified MetaDBAL-name tokens.
        /// </summary>
        /// <param name="table">Table of list query names (tokens).</param>
        /// <param name="queryIDColumnName">Column name of query ID to update, in table.</param>
        /// <param name="queryParentsColumnName">Column name to put parsed query parents into.</param>
        void ParseQueryTokens(DataTable table, string queryIDColumnName, string queryParentsColumnName);

        /// <summary>
        /// Fully parses query tokens into fully-qualified MetaDBAL-name tokens.
        /// </summary>
        /// <param name="queryID">ID of query tokens to get.</param>
        /// <returns>Collection of parsed query parent names (tokens).</returns>
        IEnumerable<string> ParseQueryTokens(int queryID);

        /// <summary>
        /// Fully parses query tokens into fully-qualified MetaDBAL-name tokens.
        /// </summary>
        /// <param name="queryID">ID of query tokens to get.</param>
        /// <returns>Comma-delimited collection of parsed query parent names (tokens).</returns>
        string ParseQueryTokensAsString(int queryID);

        /// <summary>
        /// Replaces all known query parameters in the query with the values in the given list.
        /// </summary>
        /// <param name="sql">The SQL Text to replace the parameters in</param>
        /// <param name="parameters">A list containing the parameters and the values that we want to replace the parameters in the SQL text with</param>
        /// <param name="ignoreConditions">Indicates whether we should bypass the knownqueryparameters.AllowBlanks threshold when building conditional code</param>
        /// <returns>The SQL text after it has been replaced with the parameters and the values</returns>
        string ReplaceQueryParameters(string sql, IEnumerable<QueryParameter> parameters, bool ignoreConditions);

        /// <summary>
        /// Updates the data in the UserReportNotification table
        /// </summary>
        /// <param name="notifications">A list of the user notification configurations for existing users</param>
        /// <param name="users">A list of user IDs that we want to force reset for</param>
        void UpdateUserReportNotifications(List<UserReportNotification> notifications, List<int> users);

        /// <summary>
        /// Parses the SQL statement to remove prohibited keywords, default to project lab, etc.
        /// </summary>
        /// <param name="sUserSQL">Receives the SQL statement that the user entered and is to be parsed.</param>
        /// <param name="sParamXML">XML of the parameters</param>
        /// <param name="userID">Id of the user requesting the query execution.</param>
        /// <returns>The transform parsed SQL statement.</returns>
        string ParseSQLStatement(string sUserSQL, string sParamXML = "", int? userID = null);

        /// <summary>
        /// Parses the SQL statement that the user entered and transforms it into a SQL
        /// statement that a user can use to do a Project Search by only returning the
        /// Project ID in an appropriate format to be compiled into a query in the
        /// ProjectSearchDAL.
        /// </summary>
        /// <param name="sUserSQL">Receives the SQL statement that the user entered and is to be transfered into a project search.</param>
        /// <param name="lMaxResults">MAX for number of projects to return.</param>
        /// <returns>The transform SQL statement that can be executed to return a list of haulgs.</returns>
        string ParseSQLStatementForProjectSearch(string sUserSQL, int lMaxResults);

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
        /// Gets html reports of the specified category.
        /// </summary>
        /// <param name="categoryID">Contains data for the HTML Report to retrieve</param>
        /// <returns>List of Html Reports for the specified category.</returns>
        List<HtmlReport> GetHtmlReports(int? categoryID);

        /// <summary>
        /// Gets the query paramaters an sql statement.
        /// </summary>
        /// <param name="sql">sql statement of the query.</param>
        /// <returns>Collection of query parameters.</returns>
        IEnumerable<QueryParameter> GetQueryParameters(string sql);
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
        #endregion
    }
}
