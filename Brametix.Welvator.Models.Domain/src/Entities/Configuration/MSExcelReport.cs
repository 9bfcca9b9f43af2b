using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
    /// <summary>
    /// object that represents the template config for MS Excel reports
    /// </summary>
    public class MSExcelReport
    {
        #region public properties

        /// <summary>
        /// over ridden ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// visibility in projects tree property
        /// </summary>
        public bool IsVisibleInProjects { get; set; }

        /// <summary>
        /// visibility in charts and reports tree property
        /// </summary>
        public bool IsVisibleInChartsAndReports { get; set; }

        /// <summary>
        /// "MS Excel reports"category
        /// </summary>
        public Category Category { get; set; }

        /// <summary>
        /// role list string
        /// </summary>
        public string RoleList { get; set; }

        /// <summary>
        /// roles
        /// </summary>
        public List<UserRole> Roles { get; set; }

        /// <summary>
        /// There are five fixed query slots, each nullable, so a template may use fewer and leave
        /// the rest null. A sixth query would need a new property.
        /// </summary>
        public int? QueryID1 { get; set; }

        public int? QueryID2 { get; set; }

        public int? QueryID3 { get; set; }

        public int? QueryID4 { get; set; }

        public int? QueryID5 { get; set; }

        /// <summary>
        /// TemplateID is a plain int, so unlike the query ids it is 0 when not set.
        /// </summary>
        public int TemplateID { get; set; }

        #endregion public properties
    }
}
