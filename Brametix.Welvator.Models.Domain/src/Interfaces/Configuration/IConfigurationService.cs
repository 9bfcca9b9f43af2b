/*
 * Declares the service-layer contract for configuration, with the same report, language, link and
 * category members as the manager. The license email is split in two: ConvertUserRolesForEmail
 * turns an IList<DatabaseInfo> into a string, and SendLicenseInfoEmail takes a string body. So the
 * output of GetUsersRoles can feed the first, and its result the second.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Reporting;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Legacy;

namespace Brametix.Welvator.Models.Domain.Interfaces.Configuration
{    
    public interface IConfigurationService : IMsd, IUnknown
    {
        /// <summary>
        /// Accepts the same IList&lt;DatabaseInfo&gt; type that GetUsersRoles returns.
        /// </summary>
        string ConvertUserRolesForEmail(IList<DatabaseInfo> userRoles);

        void SendLicenseInfoEmail(string emailBody);

        /// <summary>
        /// Only the string form exists here; there is no bool overload as on the manager.
        /// </summary>
        void UpdateParameter(string parameterName, string newValue);
        IEnumerable<LinkType> GetLinkTypes(IEnumerable<int> LinkTypeIds);

        void AddLanguage(string cultureCode);

        MSExcelReport GetExcelReport(int id);
        List<MSExcelReport> GetExcelReports(int? categoryID);
        /// <summary>
        /// Returns a list of DomainData, while the domain contracts' method of the same name
        /// returns DomainTableEntry items instead.
        /// </summary>
        List<DomainData> GetDomainData(DomainDataTables table);
        void UpdateHtmlReport(HtmlReport report);
        void UpdateExcelReport(MSExcelReport report);
        int AddHtmlReport(HtmlReport report);
        int AddExcelReport(MSExcelReport report);
        void DeleteHtmlReport(int id);
        void DeleteExcelReport(int id);
        IEnumerable<Category> GetCategories(int categoryType);
        List<Category> GetCategoriesForReports();

        List<Language> GetLanguages();
        List<GlobalLink> GetGlobalLinks();
        void SaveGlobalLinks(List<GlobalLink> links);
        void DeleteGlobalLinks(List<int> linkIds);
        /// <summary>
        /// Takes a user ID and returns a single Language, not a list.
        /// </summary>
        Language GetLanguage(int userID);
        List<Language> GetLanguagesForCreate();
        List<ResourceString> GetResourceStringsForEdit(string cultureCode);
        void UpdateResourceStrings(List<ResourceString> resourceStrings);

        /// <summary> This method returns a list of users and their respective roles stored in the database. </summary>
        /// <returns> This method returns a list of all of the Database Users and their roles. </returns>
        [Obsolete("Should return IEnumerable and not be using a Legacy Entity")]
        IList<DatabaseInfo> GetUsersRoles();
    }
}
