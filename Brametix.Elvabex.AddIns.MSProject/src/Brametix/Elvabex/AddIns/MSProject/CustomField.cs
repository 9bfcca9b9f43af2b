namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Access the MSProject custom document properties.
    /// </summary>
    public static class CustomField
    {
        /// <summary>
        /// Initializes static members of the <see cref="CustomField"/> class.
        /// </summary>
        static CustomField()
        {
            // Static constructor runs once per AppDomain, on first access to any member, so values
            // reflect whichever project was active at that moment; switching plans later does not
            // refresh them.
            Microsoft.Office.Interop.MSProject.Project project = Globals.Application.ActiveProject;
            Microsoft.Office.Core.DocumentProperties docProps = (Microsoft.Office.Core.DocumentProperties)project.CustomDocumentProperties;

            // Check to see if the document contains the Custom properties.
            if (CustomPropertyExists("ELVABEX_SYS_PMSystemName"))
            {
                // Access values from document properties.
                SystemMspUsi = docProps["ELVABEX_SYS_MSP_USI"].Value.ToString();
                // Only the marker property ELVABEX_SYS_PMSystemName is checked, so every ELVABEX_SYS_MSP_*
                // property read here must also exist when it does, or the indexer lookup fails
                // inside the static constructor.
                SystemMspOwner = docProps["ELVABEX_SYS_MSP_Owner"].Value.ToString();
                SystemMspStatus = docProps["ELVABEX_SYS_MSP_Status"].Value.ToString();
                SystemMspStatusNotes = docProps["ELVABEX_SYS_MSP_StatusNotes"].Value.ToString();
                SystemMspMiscData = docProps["ELVABEX_SYS_MSP_MiscData"].Value.ToString();
                SystemMspUserLogin = docProps["ELVABEX_SYS_MSP_UserLogin"].Value.ToString();
                SystemMspUserID = docProps["ELVABEX_SYS_MSP_UserID"].Value.ToString();
            }
            else
            {
                // Empty string, not null, is the rule for an unmarked plan, so callers can compare
                // without null checks.
                SystemMspUsi = string.Empty;
                SystemMspOwner = string.Empty;
                SystemMspStatus = string.Empty;
                SystemMspStatusNotes = string.Empty;
                SystemMspMiscData = string.Empty;
                SystemMspUserLogin = string.Empty;
                SystemMspUserID = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets System MSP USI Values
        /// </summary>
        public static string SystemMspUsi { get; set; }
        
        /// <summary>
        /// Gets or sets System MSP Owner
        /// </summary>
        public static string SystemMspOwner { get; set; }
        
        /// <summary>
        /// Gets or sets System MSP Status values
        /// </summary>
        public static string SystemMspStatus { get; set; }

        /// <summary>
        /// Gets or sets System MSP Status Notes values
        /// </summary>
        public static string SystemMspStatusNotes { get; set; }

        /// <summary>
        /// Gets or sets System MSP Misc Data values
        /// </summary>
        public static string SystemMspMiscData { get; set; }

        /// <summary>
        /// Gets or sets System MSP User Login
        /// </summary>
        public static string SystemMspUserLogin { get; set; }

        /// <summary>
        /// Gets or sets System MSP User ID
        /// </summary>
        public static string SystemMspUserID { get; set; }

        /// <summary>
        /// Determines if the given property exist in MSP custom properties collection.
        /// </summary>
        /// <param name="fieldName">Name of custom property</param>
        /// <returns>TRUE if exists else FALSE</returns>
        private static bool CustomPropertyExists(string fieldName)
        {
            // Reads ActiveProject again instead of sharing the constructor's collection, so the
            // result depends on the project active at call time.
            Microsoft.Office.Interop.MSProject.Project project = Globals.Application.ActiveProject;
            Microsoft.Office.Core.DocumentProperties docProps = (Microsoft.Office.Core.DocumentProperties)project.CustomDocumentProperties;

            bool retVal = false;

            // Scans the whole collection rather than indexing by name, so a missing property
            // yields false instead of failing the lookup; no early exit, so cost grows with
            // property count.
            foreach (Microsoft.Office.Core.DocumentProperty prop in docProps)
            {
                // Name comparison is ordinal and case-sensitive.
                if (prop.Name == fieldName)
                {
                    retVal = true;
                }
            }

            return retVal;
        }
    }
}
