namespace Brametix.Welvator.Models.Domain.Constants
{
    /// <summary>
    /// Contains constants related to our mobile web services
    /// </summary>
    public static class MobileServices
    {
        /// <summary>
        /// Namespace for Datacontracts of the mobile web services
        /// </summary>
        public const string DataContractNamespace = "http://vendor.example/services/mobile";
    }
}
