using System.IO;

using Brametix.Global.Utilities.Configuration.Product;

namespace Utilities.Tests
{
    /// <summary>
    /// Empties the log folder ProductInfo names (Log beside the tests; configuration.config lies
    /// there too) before Logger or LogUtils write into it.
    /// </summary>
    internal static class TestEnvironment
    {
        public static readonly string LogDirectory = ProductInfo.Current.LogDirectory;

        static TestEnvironment()
        {
            if (Directory.Exists(LogDirectory))
                Directory.Delete(LogDirectory, true);
        }

        public static void Ensure()
        {
        }
    }
}
