/*
 * Reports, for each of seven modules, whether it is enabled. Each method reads the named setting
 * from Settings.Current, parses it as a GUID and compares it with a fixed GUID held here. Nothing
 * is cached, so every call reads the setting again.
 */
using System;
using Brametix.Global.Utilities.Configuration.Settings.Web;

namespace Brametix.Welvator.Models.Domain.Features
{
    /// <summary>
    /// this class will be used to abstract whether or not modules are enabled or not within the application
    /// </summary>
    public static class Modules
    {
        /// <summary>
        /// Guids compare by value, so setting text matches if it parses to the same GUID in any
        /// letter case or layout that the Guid constructor accepts.
        /// </summary>
        private static readonly Guid RPModuleKey = new Guid("E538891E-3EB3-994A-B102-8250DF3F9D37");
        private static readonly Guid PIModuleKey = new Guid("79F3FE67-BFE7-4AC1-9BB5-33F7AEAECCAA");
        private static readonly Guid IMModuleKey = new Guid("F1B40B20-3220-E24A-A022-8B49A060D37C");
        private static readonly Guid WFModuleKey = new Guid("927250EF-388B-4EFD-B1C1-36EFECCF59AF");
        private static readonly Guid IPModuleKey = new Guid("3383644B-AC27-4C4F-B8B0-062F7994681B");
        private static readonly Guid PMModuleKey = new Guid("CDE683CF-EE7B-418C-9D7E-F839E671F26F");
        private static readonly Guid TTModuleKey = new Guid("81695394-E1A3-4CB2-970C-9FE8F71849A6");

        public static Boolean IsRPEnabled()
        {
            // new Guid throws FormatException when the text is not a GUID, so a malformed setting
            // raises an exception rather than returning false.
            var moduleKeyId = new Guid(Settings.Current["RPModuleKey"].ToString());
            // Any GUID other than this field's value returns false.
            return moduleKeyId == RPModuleKey;
        }

        public static Boolean IsPIEnabled()
        {
            var moduleKeyId = new Guid(Settings.Current["PIModuleKey"].ToString());
            return moduleKeyId == PIModuleKey;
        }

        public static Boolean IsIMEnabled()
        {
            var moduleKeyId = new Guid(Settings.Current["IMModuleKey"].ToString());
            return moduleKeyId == IMModuleKey;
        }

        public static Boolean IsWFEnabled()
        {
            var moduleKeyId = new Guid(Settings.Current["WFModuleKey"].ToString());
            return moduleKeyId == WFModuleKey;
        }

        public static Boolean IsIPEnabled()
        {
            var moduleKeyId = new Guid(Settings.Current["IPModuleKey"].ToString());
            return moduleKeyId == IPModuleKey;
        }

        public static Boolean IsPMEnabled()
        {
            var moduleKeyId = new Guid(Settings.Current["PMModuleKey"].ToString());
            return moduleKeyId == PMModuleKey;
        }

        public static Boolean IsTTEnabled()
        {
            // Same pattern as the other checks. The setting name matches the field name,
            // TTModuleKey.
            var moduleKeyId = new Guid(Settings.Current["TTModuleKey"].ToString());
            return moduleKeyId == TTModuleKey;
        }
    }
}
