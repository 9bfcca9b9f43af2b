/*
 * Reads seven string settings for the active Microsoft Project document, choosing between custom
 * document property values and fixed Text field names. The constructor first calls
 * CustomPropertyExists to test for the ELVABEX_SYS_PMSystemName property. If it exists, each
 * setting is read from its matching property; otherwise built-in defaults are used.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    internal class CustomFields
    {
        /// <summary>
        /// Each of the seven properties is set once in the constructor, either from a document
        /// property value or from a default Text name.
        /// </summary>
        public string SystemMspUsi { get; set; }
        public string SystemMspOwner { get; set; }
        public string SystemMspStatus { get; set; }
        public string SystemMspStatusNotes { get; set; }
        public string SystemMspMiscData { get; set; }
        public string SystemMspUserLogin { get; set; }
        public string SystemMspUserID { get; set; }
        /// <summary>
        /// Reads Globals.Application.ActiveProject when the object is built, so a project must be
        /// open then; later document changes are not picked up.
        /// </summary>
        public CustomFields()
        {
            Project activeProject = Globals.Application.ActiveProject;
            DocumentProperties properties = (DocumentProperties)activeProject.CustomDocumentProperties;
            // Only the presence of ELVABEX_SYS_PMSystemName is checked; the seven ELVABEX_SYS_MSP_*
            // properties are then read by name, so each must also exist and hold a non-null value
            // or the indexer or ToString throws.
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
                // Defaults run from Text30 down to Text24 in declaration order, so SystemMspUsi
                // gets Text30 and SystemMspUserID gets Text24.
                SystemMspUsi = "Text30";
                SystemMspOwner = "Text29";
                SystemMspStatus = "Text28";
                SystemMspStatusNotes = "Text27";
                SystemMspMiscData = "Text26";
                SystemMspUserLogin = "Text25";
                SystemMspUserID = "Text24";
            }
        }
        /// <summary>
        /// Scans every custom property and compares names with C# string equality, which is
        /// case-sensitive; it returns false when the collection is empty or no name matches.
        /// </summary>
        public bool CustomPropertyExists(string fieldName)
        {
            Project activeProject = Globals.Application.ActiveProject;
            DocumentProperties properties = (DocumentProperties)activeProject.CustomDocumentProperties;
            foreach (DocumentProperty property in properties)
            {
                if (property.Name == fieldName)
                    return true;
            }
            return false;
        }
    }
}
