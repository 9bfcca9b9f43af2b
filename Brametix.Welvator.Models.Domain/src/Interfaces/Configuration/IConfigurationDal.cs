/*
 * Declares the data-access contract for system configuration. It covers named parameters, link
 * types, languages and resource strings, HTML and Excel reports with their categories, global
 * links, domain lookup data and database user roles. Add methods return an int, while Update,
 * Delete and Save methods return nothing, so callers get no result back from those.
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
    public interface IConfigurationDal : IDal, IUnknown
    {
        /// <summary>
        /// Only a string value is accepted here; the bool overload exists on the manager contract
        /// alone.
        /// </summary>
        void UpdateParameter(string parameterName, string newValue);
        IEnumerable<LinkType> GetLinkTypes(IEnumerable<int> LinkTypeIds);
        /// <summary>
        /// Returns nothing and takes the link type objects themselves rather than their IDs.
        /// </summary>
        void GetLinkTypeClasses(IEnumerable<LinkType> linkTypes);

        void AddLanguage(string cultureCode);

        MSExcelReport GetExcelReport(int id);
        /// <summary>
        /// The category filter is nullable, so null is a valid argument.
        /// </summary>
        List<MSExcelReport> GetExcelReports(int? categoryID);
        List<DomainData> GetDomainData(DomainDataTables table);
        void UpdateHtmlReport(HtmlReport report);
        void UpdateExcelReport(MSExcelReport report);
        int AddHtmlReport(HtmlReport report);
        int AddExcelReport(MSExcelReport report);
        void DeleteHtmlReport(int id);
        void DeleteExcelReport(int id);
        /// <summary>
        /// The category type is a plain int here, not an enum.
        /// </summary>
        IEnumerable<Category> GetCategories(int categoryType);
        List<Category> GetCategoriesForReports();

        List<Language> GetLanguages();
        List<GlobalLink> GetGlobalLinks();
        void SaveGlobalLinks(List<GlobalLink> links);
        void DeleteGlobalLinks(List<int> linkIds);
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
