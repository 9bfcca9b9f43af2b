namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    using System;
    using Entities.Legacy;
    using Enums;
    using Brametix.Welvator.Models.Domain.Entities.Projects;

    /// <summary>
    /// Encapsulates the add/update/delete flag for a STaG activity
    /// </summary>
    public class SmartExcelActivity : Activity
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartExcelActivity" /> class.
        /// </summary>
        public SmartExcelActivity()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the actions required by the Activity on Save
        /// </summary>
        public ActionFlag Action { get; set; }

        #endregion
    }
}
