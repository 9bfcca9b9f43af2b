/*
 * Lists four origins for a setting value, DomainTable through Registry.
 */
namespace Brametix.Global.Utilities.Configuration.Settings.Web
{
    public enum SettingsSource
    {
        DomainTable,
        ElvabexParameters,
        AppSettings,
        Registry,
    }
}
