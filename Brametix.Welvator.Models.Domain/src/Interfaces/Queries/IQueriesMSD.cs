/*
 * Declares the data-access contract for saved queries, Excel and HTML reports and report
 * notifications, extending IMsd. Queries are added, read and updated as Query objects, and reports
 * are fetched by int ID.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.Reporting;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Queries
{
    /// <summary>
    /// Queries Mananger Service Dal interface
    /// </summary>
    public interface IQueriesMSD : IMsd
    {
        #region Methods

        void AddQuery(Query query);
        ExcelReport GetExcelReport(int excelReportID);
        Query GetQuery(int id);
        IEnumerable<Query> GetQueriesLimited();
        IEnumerable<KeyValuePair<int, string>> GetQueryGroupNames();
        void UpdateQuery(Query query);
        HtmlReport GetHtmlReport(int id);
        /// <summary>
        /// categoryID is a nullable int, so callers may pass null.
        /// </summary>
        List<HtmlReport> GetHtmlReports(int? categoryID);
        List<UserReportNotification> GetReportNotifications();

        /// <summary>
        /// Takes a List&lt;int&gt; of report IDs and returns the same UserReportNotification type
        /// as GetReportNotifications.
        /// </summary>
        List<UserReportNotification> GetSpecificReportsForNotifications(List<int> reports);
        #endregion
    }
}
