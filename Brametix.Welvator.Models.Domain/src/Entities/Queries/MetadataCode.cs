namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    /// <summary>
    /// Represents a model referring to a meta data code.
    /// </summary>
    public class MetadataCode : EntityBase
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor; every AvailableTo flag starts false and NumOfCodes starts
        /// null.
        /// </summary>
        public MetadataCode()
        {

        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the unique identifier for the code
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Gets or sets the name of this code.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Each AvailableTo flag independently marks one area where this code can be used; none of
        /// them implies another.
        /// </summary>
        public bool AvailableToQueries { get; set; }
        public bool AvailableToProjects { get; set; }
        public bool AvailableToIdeas { get; set; }
        public bool AvailableToDeliverables { get; set; }
        public bool AvailableToActivities { get; set; }
        public bool AvailableToGateDocuments { get; set; }
        public bool AvailableToUpdate { get; set; }
        public bool AvailableToScenarios { get; set; }
        /// <summary>
        /// Nullable, so an unknown count stays null and is kept distinct from zero codes.
        /// </summary>
        public int? NumOfCodes { get; set; }
        #endregion
    }
}
