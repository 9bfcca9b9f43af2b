namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    ///   This enum contains the various types of UserPreference properties.
    /// </summary>
    public enum UserPreferencePropertyType
    {
        /// <summary>
        /// The last two members name the collection shapes a preference value is stored as.
        /// </summary>
        Bool = 1,
        String = 2,
        SiteNavigationPartStateIList = 3,
        GridSettingDictionary = 4
    }
}
