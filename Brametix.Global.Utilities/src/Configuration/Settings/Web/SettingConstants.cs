/*
 * Holds setting names as constants, each equal to its own identifier, to pass to the Settings
 * indexer instead of literal strings.
 */
namespace Brametix.Global.Utilities.Configuration.Settings.Web
{
    /// <summary>
    /// Names of settings read through <see cref="Settings"/>.
    /// </summary>
    public static class SettingConstants
    {
        public const string AllowCollaborativeOwnership = "AllowCollaborativeOwnership";
        public const string AllowOwnerToSetDeadline = "AllowOwnerToSetDeadline";
        public const string AllowOwnerToSetFunction = "AllowOwnerToSetFunction";
        public const string AllowOwnerToSetStartDate = "AllowOwnerToSetStartDate";
    }
}
