using System.Collections.Generic;
using System.Data;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Entities.Reporting;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Queries
{
    /// <summary>
    /// Defines methods that are intended to be exposed by QueriesService instances.
    /// </summary>
    public interface IQueriesService : IMsd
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
        #endregion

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
        /// Fully parses user sql tokens into fully-qualified MetaDBAL-name tokens.
        /// </summary>
        /// <param name="sql">The sql that we want to parse the tokens from</param>
        /// <returns>Collection of parsed query parent names (tokens).</returns>
        IEnumerable<string> ParseQueryTokens(string sql);

        /// <summary>
        /// Fully parses query tokens into fully-qualified MetaDBAL-name tokens.
        /// </summary>
        /// <param name="queryID">ID of query tokens to get.</param>
        /// <returns>Comma-delimited collection of parsed query parent names (tokens).</returns>
        string ParseQueryTokensAsString(int queryID);

        /// <summary>
        /// Gets the additional MetaDBAL names found in the list of query parameters, removing prefixes.
        /// </summary>
        /// <param name="allParameters">All query parameters.</param>
        /// <param name="knownParameters">Parameters known to be associated with the query.</param>
        /// <returns>Collection of MetaDBAL fully-qualified names of parameters that are unknown.</returns>
        IEnumerable<string> GetAdditionalQueryParameters(IEnumerable<string> allParameters, IEnumerable<string> knownParameters);

        /// <summary>
        /// Get fully populated query parameter values for the specified request.
        /// </summary>
        /// <param name="request">Request to get values for.</param>
        /// <param name="parameters">Collection of query parameters to get values for.</param>
        /// <returns>Collection of QueryParameter objects, which have values already mapped in.</returns>
        IEnumerable<QueryParameter> GetQueryParameterValues(ListQueryRequest request, IEnumerable<string> parameters);

        /// <summary>
        /// Replaces all known query parameters in the query with the values in the given list.
        /// </summary>
        /// <param name="sql">The SQL Text to replace the parameters in</param>
        /// <param name="parameters">A list containing the parameters and the values that we want to replace the parameters in the SQL text with</param>
        /// <param name="ignoreConditions">Indicates whether we should bypass the knownqueryparameters.AllowBlanks threshold when building conditional code</param>
        /// <returns>The SQL text after it has been replaced with the parameters and the values</returns>
        string ReplaceQueryParameters(string sql, IEnumerable<QueryParameter> parameters, bool ignoreConditions);

        /// <summary>
        /// Runs the given parameterized SQL statement with the given parameters.
        /// </summary>
        /// <param name="sql">Parameterized SQL query command text.</param>
        /// <param name="parameters">Query parameters to parameterize SQL with.</param>
        /// <returns>Results of query execution as an enumeration of Rvp Ids.</returns>
        IEnumerable<string> ExecuteQuery(string sql, IEnumerable<QueryParameter> parameters);

        /// <summary>
        /// Runs the given parameterized SQL statement with the given parameters.
        /// </summary>
        /// <param name="sql">Parameterized SQL query command text.</param>
        /// <returns>Results of query execution as a DataTable.</returns>
        DataTable ExecuteQueryAsDataTable(string sql);

        /// <summary>
        /// Gets a list containing the user report notification configurations, minus the default and global flags
        /// </summary>
        /// <param name="fullReportSet">The set containing all the report notification records.</param>
        /// <returns>List containing collated report notification records for each report/user combination.</returns>
        List<UserReportNotification> CollateUserReportNotifications(List<UserReportNotification> fullReportSet);

        /// <summary>
        /// Gets a list of the system reports selected to be celebrated to a user for the users given.
        /// </summary>
        /// <param name="userIDs">The list of user IDs that we want to get the notifications for</param>
        /// <returns>A list containing all the report notification records for all the reports for the given users.</returns>
        List<UserReportNotification> GetUserReportNotificationsConfiguration(List<int> userIDs);

        /// <summary>
        /// Updates the data in the UserReportNotification table
        /// </summary>
        /// <param name="notifications">A list of the user notification configurations for existing users</param>
        void UpdateUserReportNotifications(List<UserReportNotification> notifications);
        
        /// <summary>
        /// Creates the html content for an HTML report from the given data table
        /// </summary>
        /// <param name="results">DataTable containing results of stored procedure executed in the report</param>
        /// <param name="footer">String containing the footer of our html report</param>
        /// <param name="transposed">Flag indicating whether we should be using the transposed table</param>
        /// <returns>String containing the html table that represents the datatable</returns>
        string CreateHtmlFromDataTable(DataTable results, string footer, bool transposed);

        /// <summary>
        /// Checks to see if the requested SQL statement contains prohibited keywords and returns the statement to execute
        /// </summary>
        /// <param name="sUserSQL">The SQL Statement that we should perform our checks and/or replacement on</param>
        /// <returns>Whether the user's query contains prohibited keywords or not</returns>
        bool CheckProhibitedKeywords(ref string sUserSQL);

        /// <summary>
        /// Parses the Param XML for Overriding Project ID parameter
        /// </summary>
        /// <param name="sParamXML">XML Paramater file that should be parsed</param>
        /// <param name="projectID">ID of Project to be used.</param>
        /// <returns>Whether the User can set the projectId</returns>
        bool ParseParameterXML(ref string sParamXML, ref int projectID);

        /// <summary>
        /// Remove previously inserted line feeds that can interefere with the LIKE operator
        /// </summary>
        /// <param name="sUserSQL">String of the SQL Statement to identify line feeds</param>
        void RemoveNewLineCharacters(ref string sUserSQL);

        /// <summary>
        /// Compares and replaces common user tokens in list query text, replacing them with their actual value
        /// </summary>
        /// <param name="sUserSQL">The SQL statement that we want to replace the user tokens in with their respective values</param>
        /// <param name="userID">The ID of the user that we are replacing the user specific tokens with data for</param>
        void ReplaceUserTokens(ref string sUserSQL, int userID);
        
        /// <summary>
        /// Break apart the SQL statement into it's component parts, return these parts 
        /// as a collection, and return any error information through the passed arguments
        /// </summary>
        /// <param name="colContent">Reference table of list query objects</param>
        /// <param name="sUserSQL">The SQL statement that we want to parse into its component parts to form our objects to use in our report</param>
        /// <param name="throwError">Whether we should throw an error when unable to build our list of query satements</param>
        /// <returns>List of IQueryExpression interfaces that identifies all the components of the SQL statement</returns>
        List<IQueryExpression> BuildSQLStatement(List<IQueryExpression> colContent, ref string sUserSQL, bool throwError);

        /// <summary>
        /// Determines if the user SQL contains a reference to PROJECT SYS HIERARCHY
        /// </summary>
        /// <param name="colContent">Collection of Query Expression Interface items</param>
        /// <returns>Whether or not the sql contains the project sys hierarchy tokens</returns>
        bool CheckSysHierarchy(List<IQueryExpression> colContent);

        /// <summary>
        /// Determines if the user SQL contains a reference to PROJECT SYS HIERARCHY or MID
        /// </summary>
        /// <param name="colContent">Collection of Query Expression Interface items</param>
        /// <param name="fromExpression">The FromExpression if it was found</param>
        /// <returns>Whether or not the sql contains the project sys hierarchy tokens</returns>
        bool CheckSysHierarchy(List<IQueryExpression> colContent, out FromExpression fromExpression);

        /// <summary>
        /// Inserts filter on scope of search (team or account) onto SQL Query
        /// </summary>
        /// <param name="sUserSQL">Reference sql statement</param>
        /// <param name="userID">ID of User</param>
        /// <param name="_bPLR">Flag for project-level rights</param>
        /// <param name="colContent">Collection of Query Expression Interface items</param>
        /// <param name="_lProjectID">The ID of the project</param>
        /// <param name="aliases">Collection of query table aliases</param>
        void AddScopeOfSearchFilter(string sUserSQL, int userID, bool _bPLR, List<IQueryExpression> colContent, int _lProjectID, Dictionary<string, string> aliases);

        /// <summary>
        /// Create the output String to return to the User from the User Entered SQL after it has been parsed and transformed
        /// </summary>
        /// <param name="colContent">Collection of Query Expression Interface items</param>
        /// <returns>Transformed SQL statement as a String</returns>
        string BuildOutputString(List<IQueryExpression> colContent);

        /// <summary>
        /// Goes through Query Expression collection and Swaps Queries with 
        /// their proper Nested version that will be executed due to them containing 
        /// RVPName tokens to be processed for the Project Linkable Items part of the
        /// RVPName system.
        /// </summary>
        /// <param name="sQuery">Query string to be outputted</param>
        /// <param name="aRVPAliases">Array of strings representing identified 'a' aliases</param>
        /// <returns>String containing new query string including nested queries</returns>
        string ProcessLinkableNameTokens(string sQuery, string[] aRVPAliases);

        /// <summary>
        /// Gets an array of RVPProjects' 'a' aliases, anytime RVPProject 
        /// is the parent sys hierarchy table.
        /// </summary>
        /// <param name="sUserSQL">User query string.</param>
        /// <param name="aliases">Collection of query table aliases</param>
        /// <returns>Array of strings representing identified 'a' aliases</returns>
        string[] GetRVPAliases(string sUserSQL, Dictionary<string, string> aliases);

        /// <summary>
        /// Excutes the parameterized SQL statement with the given parameters
        /// and returns the results as a HTMLReportData object
        /// </summary>
        /// <param name="sql">Parameterized SQL query command text</param>
        /// <returns>Results of query statement as a HTMLReportData object</returns>
        HtmlReportData ExecuteQueryAsHtmlReportData2(string sql);

        /// <summary>
        /// In order to set the Project Sys Hierarchy, there must be a 
        /// table alias. This will sometimes contain a whitespace.
        /// Method to properly parse out the Project alias.
        /// </summary>
        /// <param name="sUserSQL">String of original user entered SQL statement.</param>
        /// <param name="fromExpression">Object of expression.</param>
        /// <param name="aliases">Collection of query table aliases</param>
        /// <returns>String of Project Alias.</returns>
        string HandleRVPProjectAlias(string sUserSQL, FromExpression fromExpression, Dictionary<string, string> aliases);

        /// <summary>
        /// Create the output String to return to the User from the User Entered SQL after it has been parsed and transformed
        /// </summary>
        /// <param name="colContent">Collection of Query Expression Interface items.</param>
        /// <param name="lMaxResults">MAX for number of projects to return.</param>
        /// <param name="sRVPProjectsAlias">String of RVPProject's table alias.</param>
        /// <returns>String of the built Output String.</returns>
        string BuildProjectSearchOutputString(List<IQueryExpression> colContent, int lMaxResults, string sRVPProjectsAlias);
    }
}
