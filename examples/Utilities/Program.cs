/*
 * Calls one feature from each utility area and prints its result: a log line, a typed setting, ID
 * checks, rowset XML reshaped by a column-to-element map, a compression round trip and an
 * application pool setup. The first and last statements write log entries, so they bracket the
 * whole run.
 */
using System;
using System.IO;

using Brametix.Global.Utilities.Compression;
using Brametix.Global.Utilities.Configuration.Product;
using Brametix.Global.Utilities.Configuration.Settings.Web;
using Brametix.Global.Utilities.IIS;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Logging;
using Brametix.Global.Utilities.Xml;
using Microsoft.Web.Administration;

namespace UtilitiesExample
{
    /// <summary>
    /// A short tour of Brametix.Global.Utilities.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Logging: the line lands in Brametix.log in the folder ProductInfo names.
            Logger.Current.Write(LogLevel.Information, "Utilities example started.");
            Console.WriteLine("Log file: " + Path.Combine(ProductInfo.Current.LogDirectory, "Brametix.log"));

            // Settings: typed values from appSettings.
            int timeout = Settings.Current["DB_DefaultCommandTimeout"];
            // timeout takes the configured value converted to int when it is assigned from the
            // settings indexer.
            Console.WriteLine("DB_DefaultCommandTimeout: " + timeout);

            // IDs.
            ElvabexID id = 42;
            // The literal 42 converts to ElvabexID by assignment. The line prints whether that ID
            // is valid and whether ElvabexID.New counts as new or empty.
            Console.WriteLine("ElvabexID " + id + " valid: " + id.IsValid + ", New is new: " + ElvabexID.New.IsNewOrEmpty);

            // ADO rowset XML to one element per row.
            string rowset = "<sgmxml xmlns:rs='urn:schemas-microsoft-com:rowset' xmlns:z='#RowsetSchema'><rs:data>" +
                            "<z:row ProjectID='1' ProjectName='Alpha' /><z:row ProjectID='2' ProjectName='Beta' /></rs:data></sgmxml>";
            // The map renames only the ProjectName column to name. ProjectID has no entry in it.
            string map = "<element-name-map><element column='ProjectName' name='name' /></element-name-map>";
            // project is the element name given for each row of the rowset.
            Console.WriteLine("SGM XML: " + XMLHelper.TransformSingleLevelADO2SGMXML2(rowset, "project", map));

            // Compression.
            string packed = CompressionUtils.Compress("value list;value list;value list;value list");
            // Decompress is applied to Compress's output, so matching text on both sides of the
            // arrow shows a lossless round trip.
            Console.WriteLine("Compressed: " + packed + " -> " + CompressionUtils.Decompress(packed));

            // IIS application pool, on the IIS stand-in.
            ServerManager iis = new ServerManager();
            // The pool is created under the name IisUtils defines and then passed to IisUtils to
            // configure.
            ApplicationPool pool = iis.ApplicationPools.Add(IisUtils.WelvatorOptimizerPoolName);
            IisUtils.UpdateApplicationPool(pool, "NETWORK SERVICE", null, 1);
            // The user name is read back from the pool itself, so it reflects what
            // UpdateApplicationPool stored.
            Console.WriteLine("Pool " + pool.Name + " runs as " + IisUtils.GetUserNameFromApplicationPool(pool) + ", recycles every " + pool.Recycling.PeriodicRestart.Time);

            Logger.Current.Write(LogLevel.Information, "Utilities example finished.");
        }
    }
}
