namespace Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces
{
    /// <summary>
    /// An abstract resource manager interface used to manage non-hard-coded strings that need to be localized (the only time we'd need such a class, is when we have no resource manager of our own, as in the MS Office add-in projects)
    /// </summary>
    public interface IAddinResourceManager
    {
        /// <summary>
        /// Get a resource that represents a given key (all decisions on which resource to use must be made before this method is called)
        /// </summary>
        /// <param name="key">the key of the resource to retrieve</param>
        /// <returns>the resource string</returns>
        string GetString(string key);

        /// <summary>
        /// For cases where customers prefer different operational wording - we can overrule certain resource key values
        /// </summary>
        /// <param name="key">key of the resources to override (should be used sparingly as potentially cumbersome to maintain)</param>
        /// <param name="value">value to use for the override</param>
        void SetResourceOverride(string key, string value);
    }
}
