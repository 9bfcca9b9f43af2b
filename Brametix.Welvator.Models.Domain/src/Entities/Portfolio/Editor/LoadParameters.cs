using System;
using Brametix.Welvator.Models.Domain.Entities.Scenarios;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Input parameters for creating a transient scenario and loading a portfolio.
    /// </summary>
    [Serializable]
    public class LoadParameters
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether to preserve filter criteria.
        /// </summary>
        /// <value>
        /// A value indicating whether to preserve filter criteria.
        /// </value>
        public bool PreserveFilters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to preserve project removal filter criteria.
        /// </summary>
        /// <value>
        /// A value indicating whether to preserve project removal filter criteria.
        /// </value>
        public bool PreserveRemoveFilters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to preserve layout criteria.
        /// </summary>
        /// <value>
        /// A value indicating whether to preserve layout criteria.
        /// </value>
        public bool PreserveLayout { get; set; }

        /// <summary>
        /// Gets or sets the original scenario iD to preserve.
        /// </summary>
        /// <value>
        /// The original scenario to preserve.
        /// </value>
        public int? PreserveScenarioID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to load resources.
        /// </summary>
        /// <value>
        /// A value indicating whether to load resources.
        /// </value>
        public bool LoadResources { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether portfolio should load held projects.
        /// </summary>
        /// <value>
        /// A value indicating whether portfolio should load held projects.
        /// </value>
        public bool LoadHeldProjects { get; set; }

        /// <summary>
        /// Gets sets an optional Project ID that must be included in the portfolio even if it is not in the specified scenario.
        /// </summary>
        /// <value>
        /// Project ID value.
        /// </value>
        public int? PortfolioProjectID { get; set; }

        /// <summary>
        /// Gets or sets an optional template Id to use as the layout for the portfolio editor.
        /// </summary>
        /// <value>
        /// The template ID.
        /// </value>
        public int? TemplateID { get; set; }        

        /// <summary>
        /// Gets or sets the number of hierarchy levels to preserve.
        /// </summary>
        /// <value>
        /// The number of hierarchy levels to preserve.
        /// </value>
        public int HierarchyLevels { get; set; }
        
        /// <summary>
        /// Gets or sets the specific scenario to open for the current user.
        /// </summary>
        /// <value>
        /// The specific scenario to open for the current user.
        /// </value>
        public Scenario Scenario { get; set; }

        /// <summary>
        /// Gets or sets the ID of the open scenario that resulted from the creation of a transient.
        /// </summary>
        /// <value>
        /// The ID of the open scenario that resulted from the creation of a transient.
        /// </value>
        public int? NewScenarioID { get; set; }

        #endregion
    }
}
