using System;
using System.IO;

using Brametix.Global.Utilities.Configuration.Product;

namespace Utilities.Tests
{
    /// <summary>
    /// Points ProductInfo at a fresh log folder and at the configuration.config beside the tests,
    /// before Logger or LogUtils read it.
    /// </summary>
    internal static class TestEnvironment
    {
        public static readonly string LogDirectory = Path.Combine(Path.GetTempPath(), "utilities-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            ProductInfo.Current = new ProductInfo(LogDirectory, AppDomain.CurrentDomain.BaseDirectory);
        }

        public static void Ensure()
        {
        }
    }
}
