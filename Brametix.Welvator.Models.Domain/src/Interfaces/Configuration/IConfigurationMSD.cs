namespace Brametix.Welvator.Models.Domain.Interfaces.Configuration
{
	using System;
	using System.Collections.Generic;
	using Brametix.Welvator.Models.Domain.Entities.Categories;
	using Brametix.Welvator.Models.Domain.Entities.Configuration;
	using Brametix.Welvator.Models.Domain.Entities.Legacy;
	using Brametix.Welvator.Models.Domain.Entities.Queries;
	using Brametix.Welvator.Models.Domain.Entities.Reporting;
	using Brametix.Welvator.Models.Domain.Entities.Templates;
	using Brametix.Welvator.Models.Domain.Enums;
	using Brametix.Global.Factories.Interfaces;
	using Brametix.Global.Models.Domain.Interfaces.Msd;

	/// <summary>
	/// MSD interface for ConfigurationMSD
	/// </summary>
	public interface IConfigurationMSD : IMsd, IUnknown, IDal
	{
		/// <summary>
		/// Adds the language.
		/// </summary>
		/// <param name="cultureCode">The culture code.</param>
        void AddLanguage(string cultureCode);
        
        /// <summary>
        /// Gets the excel report.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        MSExcelReport GetExcelReport(int id);
        
        /// <summary>
        /// Gets the excel reports.
        /// </summary>
        /// <param name="categoryID">The category ID.</param>
        /// <returns>List of excel reports</returns>
        List<MSExcelReport> GetExcelReports(int? categoryID);
        
        /// <summary>
        /// Gets the domain data.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        List<DomainData> GetDomainData(DomainDataTables table);

        /// <summary>
        /// Updates the HTML report.
        /// </summary>
        /// <param name="report">The report.</param>		
        void UpdateHtmlReport(HtmlReport report);

        /// <summary>
        /// Updates the excel report.
        /// </summary>
        /// <param name="report">The report.</param>		
        void UpdateExcelReport(MSExcelReport report);
        
        /// <summary>
        /// Adds the HTML report.
        /// </summary>
        /// <param name="report">The report.</param>		
        int AddHtmlReport(HtmlReport report);
        
        /// <summary>
        /// Adds the excel report.
        /// </summary>
        /// <param name="report">The report.</param>		
        int AddExcelReport(MSExcelReport report);

		/// <summary>
		/// Deletes the HTML report.
		/// </summary>
		/// <param name="id">The id.</param>		
        void DeleteHtmlReport(int id);
        
        /// <summary>
		/// Deletes the excel report.
		/// </summary>
        /// <param name="id">The id.</param>		
        void DeleteExcelReport(int id);

		/// <summary>
		/// Gets the categories for reports.
		/// </summary>
		/// <returns>List of Categories</returns>
		List<Category> GetCategoriesForReports();

		/// <summary>
		/// Gets the list of Queries
		/// </summary>
		/// <returns>List of Queries</returns>
        List<Query> GetQueriesList();

		/// <summary>
		/// Gets the template list.
		/// </summary>
		/// <returns>List of templates</returns>
		List<Template> GetTemplateList();

		/// <summary>
		/// Gets the languages.
		/// </summary>
		/// <returns>List of Languages</returns>
        List<Language> GetLanguages();

        /// <summary>
        /// Gets the links.
        /// </summary>
        /// <returns></returns>
        List<GlobalLink> GetGlobalLinks();

        /// <summary>
        /// Saves the links.
        /// </summary>
        /// <param name="links">The links.</param>
        void SaveGlobalLinks(List<GlobalLink> links);

        /// <summary>
        /// Deletes the links.
        /// </summary>
        /// <param name="linkIds">The link ids.</param>
        void DeleteGlobalLinks(List<int> linkIds);

		/// <summary>
		/// Gets the language of the user.
		/// </summary>
		/// <returns>The language</returns>
        Language GetLanguage(int userID);

		/// <summary>
		/// Get a list of languages not yet added into Welvator
		/// </summary>
		/// <returns>List of languages not already added</returns>
        List<Language> GetLanguagesForCreate();

		/// <summary>
		/// Gets the resource strings for edit.
		/// </summary>
		/// <param name="cultureCode">The culture code.</param>
		/// <returns>List of ResourceStrings</returns>
        List<ResourceString> GetResourceStringsForEdit(string cultureCode);

		/// <summary>
		/// Updates the resource strings.
		/// </summary>
		/// <param name="resourceStrings">The resource strings.</param>
        void UpdateResourceStrings(List<ResourceString> resourceStrings);

		/// <summary>
		/// Gets the users with user roles.
		/// </summary>
		/// <returns></returns>
		[Obsolete("Should return IEnumerable and not be using a Legacy Entity", false)]
		IList<DatabaseInfo> GetUsersRoles();
	}
}
