using System;
using System.Configuration;
using System.IO;

namespace Brametix.Global.Utilities.Configuration.Product
{
    /// <summary>
    /// Where the product keeps its log files and its common configuration. Read from the
    /// appSettings "LogDirectory" and "ConfigurationDirectory" (environment variables are
    /// expanded); without them the "Log" folder and the folder of the application are used.
    /// </summary>
    public class ProductInfo
    {
        private static ProductInfo _current;

        public ProductInfo(string logDirectory, string configurationDirectory)
        {
            LogDirectory = logDirectory;
            ConfigurationDirectory = configurationDirectory;
        }

        /// <summary>
        /// Gets the product information of the running application.
        /// </summary>
        public static ProductInfo Current
        {
            get
            {
                if (_current == null)
                {
                    string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    string logDirectory = ConfigurationManager.AppSettings["LogDirectory"];
                    string configurationDirectory = ConfigurationManager.AppSettings["ConfigurationDirectory"];
                    _current = new ProductInfo(
                        String.IsNullOrEmpty(logDirectory) ? Path.Combine(baseDirectory, "Log") : Path.GetFullPath(Environment.ExpandEnvironmentVariables(logDirectory)),
                        String.IsNullOrEmpty(configurationDirectory) ? baseDirectory : Path.GetFullPath(Environment.ExpandEnvironmentVariables(configurationDirectory)));
                }
                return _current;
            }
        }

        public string LogDirectory { get; private set; }

        public string ConfigurationDirectory { get; private set; }
    }
}
