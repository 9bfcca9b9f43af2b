/*
 * Works out, for the active Microsoft Project document, which field names the add-in uses for
 * seven pieces of system data. When a marker custom property exists, the constructor reads each
 * name from its matching custom document property. Otherwise it falls back to the fixed fields
 * Text30 down to Text24. Both the constructor and CustomPropertyExists read
 * Globals.ThisAddIn.Application.ActiveProject, so a project must be open when either runs.
 */
using MsProject = Microsoft.Office.Interop.MSProject;
using Brametix.Shared.AddIns;
using Office = Microsoft.Office.Core;

namespace Brametix.Elvabex.AddIns.MSProject
{
    class CustomFields
    {
        public CustomFields()
        {

            // The names are read once, in the constructor, so this instance does not see
            // properties that change later.
            MsProject.Project project = Globals.ThisAddIn.Application.ActiveProject;
            Office.DocumentProperties properties = (Office.DocumentProperties)project.CustomDocumentProperties;

            // When the marker property exists, all seven ELVABEX_SYS_MSP_ properties must exist too,
            // because the indexer lookups below are not checked first.
            if (CustomPropertyExists("ELVABEX_SYS_PMSystemName"))
            {
                SystemMspUsi = properties["ELVABEX_SYS_MSP_USI"].Value.ToString();
                SystemMspOwner = properties["ELVABEX_SYS_MSP_Owner"].Value.ToString();
                SystemMspStatus = properties["ELVABEX_SYS_MSP_Status"].Value.ToString();
                SystemMspStatusNotes = properties["ELVABEX_SYS_MSP_StatusNotes"].Value.ToString();
                SystemMspMiscData = properties["ELVABEX_SYS_MSP_MiscData"].Value.ToString();
                SystemMspUserLogin = properties["ELVABEX_SYS_MSP_UserLogin"].Value.ToString();
                SystemMspUserID = properties["ELVABEX_SYS_MSP_UserID"].Value.ToString();

            }
            else
            {
                // The fallback gives each role a descending field number: USI gets Text30 and
                // UserID gets Text24.
                SystemMspUsi = "Text30";
                SystemMspOwner = "Text29";
                SystemMspStatus = "Text28";
                SystemMspStatusNotes = "Text27";
                SystemMspMiscData = "Text26";
                SystemMspUserLogin = "Text25";
                SystemMspUserID = "Text24";
            }
        }

        public string SystemMspUsi { get; set; }
        public string SystemMspOwner { get; set; }
        public string SystemMspStatus { get; set; }
        public string SystemMspStatusNotes { get; set; }
        public string SystemMspMiscData { get; set; }
        public string SystemMspUserLogin { get; set; }
        public string SystemMspUserID { get; set; }

        public bool CustomPropertyExists(string fieldName)
        {
            MsProject.Project project = Globals.ThisAddIn.Application.ActiveProject;
            Office.DocumentProperties properties = (Office.DocumentProperties)project.CustomDocumentProperties;
            bool exists = false;

            // The loop does not stop at the first match, so every property is visited. The ==
            // comparison is ordinal and case-sensitive.
            foreach (Office.DocumentProperty property in properties)
            {
                if (property.Name == fieldName)
                {
                    exists = true;
                }
            }

            // An empty property collection gives false.
            return exists;
        }
    }
}
