using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Categories;

namespace Brametix.Welvator.Models.Domain.Entities.Reporting
{
    /// <summary>
    /// A column heading, with an optional name of a linked column.
    /// </summary>
    public class HtmlReportColumn
    {
        public HtmlReportColumn() { }
        /// <summary>
        /// The key this column uses in each row dictionary of HtmlReportData.
        /// </summary>
        public String ColumnName { get; set; }
        public String LinkedColumnName { get; set; }
    }
    
    /// <summary>
    /// Represents an HTML report
    /// </summary>
    public class HtmlReport
    {
        #region Properties

        /// <summary>
        /// Report ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Report name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Report description
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Report category
        /// </summary>
        public Category Category { get; set; }

        /// <summary>
        /// Report query ID
        /// </summary>
        public int QueryID { get; set; }

        /// <summary>
        /// Transpose
        /// </summary>
        public bool IsTransposed { get; set; }

        /// <summary>
        /// Notification
        /// </summary>
        public bool IsNotification { get; set; }

        /// <summary>
        /// Role list
        /// </summary>
        public String RoleList { get; set; }

        /// <summary>
        /// User role list
        /// </summary>
        public List<UserRole> Roles { get; set; }

        /// <summary>
        /// Visibility in charts and reports
        /// </summary>
        public bool IsVisibleInChartsAndReports { get; set; }

        /// <summary>
        /// Visibility in projects
        /// </summary>
        public bool IsVisibleInProjects { get; set; }

        /// <summary>
        /// Report data
        /// </summary>
        public HtmlReportData Data { get; set; }

        #endregion
    }

    /// <summary>
    /// HTML report data.
    /// </summary>
    public class HtmlReportData
    {
        #region Properties

        /// <summary>
        /// Report columns
        /// </summary>
        public List<HtmlReportColumn> Columns { get; set; }

        /// <summary>
        /// Report rows
        /// </summary>
        public List<Dictionary<string, string>> Rows { get; set; }

        #endregion
    }
}
