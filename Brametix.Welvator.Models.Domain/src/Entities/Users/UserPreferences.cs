namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Simple class that holds preferences for a user on a page.
    /// </summary>
    public class UserPreferences
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public UserPreferences()
        { }

        /// <summary>
        /// Gets or sets the preferences for the page.
        /// </summary>
        /// <value>The page preferences.</value>
        public string PageID { get; set; }
        /// <summary>
        /// Gets or sets the preferences for a control on a page.
        /// </summary>
        /// <value>The control preferences.</value>
        public string ControlID { get; set; }
        /// <summary>
        /// Gets or sets the preferences, serialized as XML.
        /// </summary>
        /// <value>The preferences.</value>
        public string Preferences { get; set; }
    }
}
