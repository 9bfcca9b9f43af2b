namespace Brametix.Global.Utilities.Configuration.Settings
{
    /// <summary>
    /// Access to a generic configuration store.
    /// </summary>
    /// <remarks>
    /// Doesn't extend IUnknown because it isn't possible to do so from an interface while retaining usability from a COM object.
    /// </remarks>
    public interface IUtilityConfiguration
    {
        /// <summary>
        /// Indexer over named settings.
        /// </summary>
        string this[string name]
        {
            get;
            set;
        }
    }
}
