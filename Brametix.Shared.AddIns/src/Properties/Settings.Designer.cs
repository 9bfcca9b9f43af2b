namespace Brametix.Shared.AddIns.Properties
{
    /// <summary>
    /// The add-ins' user settings, kept in the user's configuration file.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MostRecentlyUsedServerUrls
        {
            get
            {
                return ((string)(this["MostRecentlyUsedServerUrls"]));
            }
            set
            {
                this["MostRecentlyUsedServerUrls"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EntityNames
        {
            get
            {
                return ((string)(this["EntityNames"]));
            }
            set
            {
                this["EntityNames"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StatusCodes
        {
            get
            {
                return ((string)(this["StatusCodes"]));
            }
            set
            {
                this["StatusCodes"] = value;
            }
        }
    }
}
