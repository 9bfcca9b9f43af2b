namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Per-user permission flags for a stage task; every flag defaults to false, so a fresh
    /// instance grants nothing until filled in.
    /// </summary>
    public class StageTaskSecurityRights
    {
        #region Construction        
        /// <summary>
        /// Leaves all flags false and LatestAccessibleVersion null.
        /// </summary>
        public StageTaskSecurityRights()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the flag to check add a new version of the stage task
        /// </summary>
        public bool CanAddNewVersion { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can assign other as owner(s)
        /// </summary>
        public bool CanAssignOtherAsOwner { get; set; }

        /// <summary>
        /// Gets or sets the flag to check delete version of the stage task
        /// </summary>
        public bool CanDeleteVersion { get; set; }

        /// <summary>
        /// Gets or sets the flag to check edit the ability to declare multiple ownership of the stage task
        /// </summary>
        public bool CanUpdateAllowSharedOwnership { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the deadline of the stage task
        /// </summary>
        public bool CanUpdateDeadline { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the description of the stage task
        /// </summary>
        public bool CanUpdateDescription { get; set; }

        /// <summary>
        /// Gets the flag to check if the user can update the extended fields of the stage task
        /// </summary>
        public bool CanUpdateExtendedFields
        {
            // Has no setter and no field of its own; it always mirrors CanUpdateStatusNotes.
            get
            {
                // Granting status-note edits therefore also grants extended-field edits; the two
                // cannot be set apart.
                return CanUpdateStatusNotes;
            }
        }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the start date of the stage task
        /// </summary>
        public bool CanUpdateStart { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the function of the stage task
        /// </summary>
        public bool CanUpdateFunction { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the owner of the stage task
        /// </summary>
        public bool CanUpdateOwner { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the status of the stage task
        /// </summary>
        public bool CanUpdateStatus { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the status notes of the stage task
        /// </summary>
        public bool CanUpdateStatusNotes { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the version author of the stage task
        /// </summary>
        public bool CanUpdateVersionAuthor { get; set; }

        /// <summary>
        /// Gets or sets the flag to check if the user can update the version comments of the stage task
        /// </summary>
        public bool CanUpdateVersionComments { get; set; }

        /// <summary>
        /// Gets or sets the value of latest accesssible version in a task
        /// since the newly added step or task can be not yet accessible by particular user based on step/task’s security due dates
        /// </summary>
        public int? LatestAccessibleVersion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can attach a workflow 
        /// to a step or an activity or not
        /// </summary>
        public bool CanAttachWorkflow { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can open working copy 
        /// or not
        /// </summary>
        public bool CanOpenWorkingCopy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can share the working 
        /// copy or not
        /// </summary>
        public bool CanShareWorkingCopy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can remove the shared
        /// access to the working copy or not
        /// </summary>
        public bool CanRemoveSharedAccess { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can publish a 
        /// version or not
        /// </summary>
        public bool CanPublishVersion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can download the 
        /// latest version or not
        /// </summary>
        public bool CanDownloadLatest { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can update an 
        /// activity name or not
        /// </summary>
        public bool CanUpdateActivityName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can edit the Matrix 
        /// Filters or not
        /// </summary>
        public bool CanEditMatrixFilters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can add related documents or not
        /// </summary>
        public bool CanAddRelatedDocs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can add a new activity
        /// </summary>
        public bool CanAddNewActivity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a user can delete an activity.
        /// </summary>
        public bool CanDeleteActivities { get; set; }
        #endregion
    }
}
