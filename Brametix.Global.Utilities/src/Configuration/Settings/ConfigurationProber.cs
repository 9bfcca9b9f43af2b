/*
 * Looks up configuration first in the running application's own configuration and then in
 * configuration.config in ProductInfo.Current.ConfigurationDirectory, and reports which one held
 * it. GetConnectionString opens the common file through OpenCommonConfiguration only when the
 * application's connection strings lack the name.
 */
using System.Configuration;
using System.IO;

using Brametix.Global.Utilities.Configuration.Product;

namespace Brametix.Global.Utilities.Configuration.Settings
{
    /// <summary>
    /// Finds configuration in the application's own configuration file first and then in the
    /// common configuration file, configuration.config in ProductInfo's configuration directory.
    /// </summary>
    public static class ConfigurationProber
    {
        public const string DefaultConnectionStringName = "Elvabex";
        public const string CommonConfigurationFileName = "configuration.config";

        /// <summary>
        /// Where a probe found its entry; with NotFound the out value is null.
        /// </summary>
        public enum ProbeLocation
        {
            NotFound,
            ApplicationConfiguration,
            CommonConfiguration
        }

        public static System.Configuration.Configuration OpenCommonConfiguration()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            // The map makes the configuration API read the common file instead of the
            // application's own.
            map.ExeConfigFilename = Path.Combine(ProductInfo.Current.ConfigurationDirectory, CommonConfigurationFileName);
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public static ProbeLocation GetConnectionString(string name, out ConnectionStringSettings connectionString)
        {
            connectionString = ConfigurationManager.ConnectionStrings[name];
            if (connectionString != null)
                return ProbeLocation.ApplicationConfiguration;

            // The common file is opened again on every call that reaches this step.
            connectionString = OpenCommonConfiguration().ConnectionStrings.ConnectionStrings[name];
            if (connectionString != null)
                return ProbeLocation.CommonConfiguration;

            return ProbeLocation.NotFound;
        }
    }
}
