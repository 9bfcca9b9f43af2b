/*
 * Declares the business-layer contract for configuration, matching the data-access members. It
 * adds a parameterless license email and a bool overload for parameter updates. The interface
 * carries the Scenario attribute and extends IMsd and IUnknown rather than IDal.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Categories;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Reporting;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Legacy;

namespace Brametix.Welvator.Models.Domain.Interfaces.Configuration
{
    [Scenario]
    public interface IConfigurationManager : IMsd, IUnknown
    {
        /// <summary>
        /// Takes no arguments, unlike the service version that needs a ready email body, so
        /// whatever goes into the email is produced behind this call.
        /// </summary>
        void SendLicenseInfoEmail();

        /// <summary>
        /// Both overloads share one name, so a call with a bool argument binds here and a string
        /// argument binds to the next one.
        /// </summary>
        void UpdateParameter(string parameterName, bool newValue);
        void UpdateParameter(string parameterName, string newValue);
        IEnumerable<LinkType> GetLinkTypes(IEnumerable<int> LinkTypeIds);

        void AddLanguage(string cultureCode);

        MSExcelReport GetExcelReport(int id);
        List<MSExcelReport> GetExcelReports(int? categoryID);
        /// <summary>
        /// Takes the DomainDataTables enum to pick which lookup table to read.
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
        /// The language is looked up by user ID, not by culture code.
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
