namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    using Entities.Legacy;
    using Enums;
    using Brametix.Welvator.Models.Domain.Entities.Projects;

    /// <summary>
    /// Encapsulates the add/update/delete flag for a STaG deliverable
    /// </summary>
    public class SmartExcelDeliverable : Deliverable
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartExcelDeliverable" /> class.
        /// </summary>
        public SmartExcelDeliverable()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the actions required by the Deliverable on Save
        /// </summary>
        public ActionFlag Action { get; set; }

        #endregion
    }
}
