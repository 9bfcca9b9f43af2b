namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    class OldConstantsKEEP {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OldConstantsKEEP() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources.OldConstantsKEEP", typeof(OldConstantsKEEP).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ADDIN_TITLE {
            get {
                return ResourceManager.GetString("ADDIN_TITLE", resourceCulture);
            }
        }
        
        internal static string APP_EXT_EXCELXLS {
            get {
                return ResourceManager.GetString("APP_EXT_EXCELXLS", resourceCulture);
            }
        }
        
        internal static string APP_EXT_EXCELXLSB {
            get {
                return ResourceManager.GetString("APP_EXT_EXCELXLSB", resourceCulture);
            }
        }
        
        internal static string APP_EXT_EXCELXLSX {
            get {
                return ResourceManager.GetString("APP_EXT_EXCELXLSX", resourceCulture);
            }
        }
        
        internal static string APP_EXT_EXCELXLT {
            get {
                return ResourceManager.GetString("APP_EXT_EXCELXLT", resourceCulture);
            }
        }
        
        internal static string APP_EXT_MACROEXCELXLSM {
            get {
                return ResourceManager.GetString("APP_EXT_MACROEXCELXLSM", resourceCulture);
            }
        }
        
        internal static string APP_EXT_MACROEXCELXLTM {
            get {
                return ResourceManager.GetString("APP_EXT_MACROEXCELXLTM", resourceCulture);
            }
        }
        
        internal static string APP_EXT_MACROPPT07 {
            get {
                return ResourceManager.GetString("APP_EXT_MACROPPT07", resourceCulture);
            }
        }
        
        internal static string APP_EXT_MACROWORD07 {
            get {
                return ResourceManager.GetString("APP_EXT_MACROWORD07", resourceCulture);
            }
        }
        
        internal static string APP_EXT_OUTLOOK {
            get {
                return ResourceManager.GetString("APP_EXT_OUTLOOK", resourceCulture);
            }
        }
        
        internal static string APP_EXT_PPT {
            get {
                return ResourceManager.GetString("APP_EXT_PPT", resourceCulture);
            }
        }
        
        internal static string APP_EXT_PPT07 {
            get {
                return ResourceManager.GetString("APP_EXT_PPT07", resourceCulture);
            }
        }
        
        internal static string APP_EXT_WORD {
            get {
                return ResourceManager.GetString("APP_EXT_WORD", resourceCulture);
            }
        }
        
        internal static string APP_EXT_WORD07 {
            get {
                return ResourceManager.GetString("APP_EXT_WORD07", resourceCulture);
            }
        }
        
        internal static string APP_NAME_EXCEL {
            get {
                return ResourceManager.GetString("APP_NAME_EXCEL", resourceCulture);
            }
        }
        
        internal static string APP_NAME_OUTLOOK {
            get {
                return ResourceManager.GetString("APP_NAME_OUTLOOK", resourceCulture);
            }
        }
        
        internal static string APP_NAME_PPT {
            get {
                return ResourceManager.GetString("APP_NAME_PPT", resourceCulture);
            }
        }
        
        internal static string APP_NAME_WORD {
            get {
                return ResourceManager.GetString("APP_NAME_WORD", resourceCulture);
            }
        }
        
        internal static string APP_RIBBONID_MSG_PRFX {
            get {
                return ResourceManager.GetString("APP_RIBBONID_MSG_PRFX", resourceCulture);
            }
        }
        
        internal static string BROKEN_LINK_HEADER {
            get {
                return ResourceManager.GetString("BROKEN_LINK_HEADER", resourceCulture);
            }
        }
        
        internal static string CAPTION_NOASSIGNMENTS {
            get {
                return ResourceManager.GetString("CAPTION_NOASSIGNMENTS", resourceCulture);
            }
        }
        
        internal static string CAPTION_NOPROJECTS {
            get {
                return ResourceManager.GetString("CAPTION_NOPROJECTS", resourceCulture);
            }
        }
        
        internal static string CAPTION_SAVE_TO_ACC {
            get {
                return ResourceManager.GetString("CAPTION_SAVE_TO_ACC", resourceCulture);
            }
        }
        
        internal static string CN_WELVATOR {
            get {
                return ResourceManager.GetString("CN_WELVATOR", resourceCulture);
            }
        }
        
        internal static string CN_ACTIVITIES {
            get {
                return ResourceManager.GetString("CN_ACTIVITIES", resourceCulture);
            }
        }
        
        internal static string CN_ACTIVITY {
            get {
                return ResourceManager.GetString("CN_ACTIVITY", resourceCulture);
            }
        }
        
        internal static string CN_COMPLETED {
            get {
                return ResourceManager.GetString("CN_COMPLETED", resourceCulture);
            }
        }
        
        internal static string CN_DELIVERABLE {
            get {
                return ResourceManager.GetString("CN_DELIVERABLE", resourceCulture);
            }
        }
        
        internal static string CN_DELIVERABLES {
            get {
                return ResourceManager.GetString("CN_DELIVERABLES", resourceCulture);
            }
        }
        
        internal static string CN_ENABLECLIENTEVENTS {
            get {
                return ResourceManager.GetString("CN_ENABLECLIENTEVENTS", resourceCulture);
            }
        }
        
        internal static string CN_GATE {
            get {
                return ResourceManager.GetString("CN_GATE", resourceCulture);
            }
        }
        
        internal static string CN_GATEDOCUMENT {
            get {
                return ResourceManager.GetString("CN_GATEDOCUMENT", resourceCulture);
            }
        }
        
        internal static string CN_GATEDOCUMENTS {
            get {
                return ResourceManager.GetString("CN_GATEDOCUMENTS", resourceCulture);
            }
        }
        
        internal static string CN_INPROGRESS {
            get {
                return ResourceManager.GetString("CN_INPROGRESS", resourceCulture);
            }
        }
        
        internal static string CN_INTROUBLE {
            get {
                return ResourceManager.GetString("CN_INTROUBLE", resourceCulture);
            }
        }
        
        internal static string CN_NOTREQUIRED {
            get {
                return ResourceManager.GetString("CN_NOTREQUIRED", resourceCulture);
            }
        }
        
        internal static string CN_NOTSTARTED {
            get {
                return ResourceManager.GetString("CN_NOTSTARTED", resourceCulture);
            }
        }
        
        internal static string CN_ROUTEDFORAPPROVAL {
            get {
                return ResourceManager.GetString("CN_ROUTEDFORAPPROVAL", resourceCulture);
            }
        }
        
        internal static string CN_STAGE {
            get {
                return ResourceManager.GetString("CN_STAGE", resourceCulture);
            }
        }
        
        internal static string CP_ACTIVITYID {
            get {
                return ResourceManager.GetString("CP_ACTIVITYID", resourceCulture);
            }
        }
        
        internal static string CP_DELIVERABLEID {
            get {
                return ResourceManager.GetString("CP_DELIVERABLEID", resourceCulture);
            }
        }
        
        internal static string CP_DOEVENTS {
            get {
                return ResourceManager.GetString("CP_DOEVENTS", resourceCulture);
            }
        }
        
        internal static string CP_GATEDOCID {
            get {
                return ResourceManager.GetString("CP_GATEDOCID", resourceCulture);
            }
        }
        
        internal static string CP_PROJECTID {
            get {
                return ResourceManager.GetString("CP_PROJECTID", resourceCulture);
            }
        }
        
        internal static string CP_PROJECTREPORT {
            get {
                return ResourceManager.GetString("CP_PROJECTREPORT", resourceCulture);
            }
        }
        
        internal static string CP_RELATEDFILEID {
            get {
                return ResourceManager.GetString("CP_RELATEDFILEID", resourceCulture);
            }
        }
        
        internal static string CP_REPORTID {
            get {
                return ResourceManager.GetString("CP_REPORTID", resourceCulture);
            }
        }
        
        internal static string CP_SERVER {
            get {
                return ResourceManager.GetString("CP_SERVER", resourceCulture);
            }
        }
        
        internal static string CP_TEMPLATELIBRARYID {
            get {
                return ResourceManager.GetString("CP_TEMPLATELIBRARYID", resourceCulture);
            }
        }
        
        internal static string DT_VALIDATIONERROR {
            get {
                return ResourceManager.GetString("DT_VALIDATIONERROR", resourceCulture);
            }
        }
        
        internal static string ED_FILE_NOT_SAVED {
            get {
                return ResourceManager.GetString("ED_FILE_NOT_SAVED", resourceCulture);
            }
        }
        
        internal static string ERR_EXCEL_EDITMODE {
            get {
                return ResourceManager.GetString("ERR_EXCEL_EDITMODE", resourceCulture);
            }
        }
        
        internal static string ERR_NO_SERVER {
            get {
                return ResourceManager.GetString("ERR_NO_SERVER", resourceCulture);
            }
        }
        
        internal static string ERR_NOT_A_PROJECT_TM {
            get {
                return ResourceManager.GetString("ERR_NOT_A_PROJECT_TM", resourceCulture);
            }
        }
        
        internal static string ERR_NOT_COMPATIBLE_VERSION {
            get {
                return ResourceManager.GetString("ERR_NOT_COMPATIBLE_VERSION", resourceCulture);
            }
        }
        
        internal static string EXCEL_CHART_MENUBAR {
            get {
                return ResourceManager.GetString("EXCEL_CHART_MENUBAR", resourceCulture);
            }
        }
        
        internal static string EXCEL_MENUBAR {
            get {
                return ResourceManager.GetString("EXCEL_MENUBAR", resourceCulture);
            }
        }
        
        internal static string HELP_ABOUT_SUBTITLE {
            get {
                return ResourceManager.GetString("HELP_ABOUT_SUBTITLE", resourceCulture);
            }
        }
        
        internal static string HELP_MENU_ABOUT_CAPTION {
            get {
                return ResourceManager.GetString("HELP_MENU_ABOUT_CAPTION", resourceCulture);
            }
        }
        
        internal static string HTTP {
            get {
                return ResourceManager.GetString("HTTP", resourceCulture);
            }
        }
        
        internal static string MACRO_AFTER_SAVE {
            get {
                return ResourceManager.GetString("MACRO_AFTER_SAVE", resourceCulture);
            }
        }
        
        internal static string MACRO_BEFORE_SAVE {
            get {
                return ResourceManager.GetString("MACRO_BEFORE_SAVE", resourceCulture);
            }
        }
        
        internal static string MC_ACCABOUT {
            get {
                return ResourceManager.GetString("MC_ACCABOUT", resourceCulture);
            }
        }
        
        internal static string MC_ACCHELP {
            get {
                return ResourceManager.GetString("MC_ACCHELP", resourceCulture);
            }
        }
        
        internal static string MC_FILE {
            get {
                return ResourceManager.GetString("MC_FILE", resourceCulture);
            }
        }
        
        internal static string MC_HELP {
            get {
                return ResourceManager.GetString("MC_HELP", resourceCulture);
            }
        }
        
        internal static string MC_SAVEAS {
            get {
                return ResourceManager.GetString("MC_SAVEAS", resourceCulture);
            }
        }
        
        internal static string MC_SAVEASSIGNMENT_BS {
            get {
                return ResourceManager.GetString("MC_SAVEASSIGNMENT_BS", resourceCulture);
            }
        }
        
        internal static string MC_SAVEASSIGNMENT1 {
            get {
                return ResourceManager.GetString("MC_SAVEASSIGNMENT1", resourceCulture);
            }
        }
        
        internal static string MC_SAVEASSIGNMENT2 {
            get {
                return ResourceManager.GetString("MC_SAVEASSIGNMENT2", resourceCulture);
            }
        }
        
        internal static string MC_SAVEBACKTOACC {
            get {
                return ResourceManager.GetString("MC_SAVEBACKTOACC", resourceCulture);
            }
        }
        
        internal static string MC_SAVEGATEDOC {
            get {
                return ResourceManager.GetString("MC_SAVEGATEDOC", resourceCulture);
            }
        }
        
        internal static string MC_SAVEGATEDOC_BS {
            get {
                return ResourceManager.GetString("MC_SAVEGATEDOC_BS", resourceCulture);
            }
        }
        
        internal static string MC_SAVERELATEDDOC {
            get {
                return ResourceManager.GetString("MC_SAVERELATEDDOC", resourceCulture);
            }
        }
        
        internal static string MC_SAVERELATEDDOC_BS {
            get {
                return ResourceManager.GetString("MC_SAVERELATEDDOC_BS", resourceCulture);
            }
        }
        
        internal static string MC_SAVETOACC {
            get {
                return ResourceManager.GetString("MC_SAVETOACC", resourceCulture);
            }
        }
        
        internal static string MK_ABOUTACCMSO {
            get {
                return ResourceManager.GetString("MK_ABOUTACCMSO", resourceCulture);
            }
        }
        
        internal static string MK_ACCMSOHELP {
            get {
                return ResourceManager.GetString("MK_ACCMSOHELP", resourceCulture);
            }
        }
        
        internal static string MK_SAVEASSIGNMENT {
            get {
                return ResourceManager.GetString("MK_SAVEASSIGNMENT", resourceCulture);
            }
        }
        
        internal static string MK_SAVEGATEDOC {
            get {
                return ResourceManager.GetString("MK_SAVEGATEDOC", resourceCulture);
            }
        }
        
        internal static string MK_SAVERELATEDDOC {
            get {
                return ResourceManager.GetString("MK_SAVERELATEDDOC", resourceCulture);
            }
        }
        
        internal static string MK_SAVETOACC {
            get {
                return ResourceManager.GetString("MK_SAVETOACC", resourceCulture);
            }
        }
        
        internal static string NS_RIBBONXML {
            get {
                return ResourceManager.GetString("NS_RIBBONXML", resourceCulture);
            }
        }
        
        internal static string NS_RIBBONXML14 {
            get {
                return ResourceManager.GetString("NS_RIBBONXML14", resourceCulture);
            }
        }
        
        internal static string NS_SGMXML {
            get {
                return ResourceManager.GetString("NS_SGMXML", resourceCulture);
            }
        }
        
        internal static string OFFI_WEBSERVICE {
            get {
                return ResourceManager.GetString("OFFI_WEBSERVICE", resourceCulture);
            }
        }
        
        internal static string OFFICE_MENUBAR {
            get {
                return ResourceManager.GetString("OFFICE_MENUBAR", resourceCulture);
            }
        }
        
        internal static string PH_DELIM {
            get {
                return ResourceManager.GetString("PH_DELIM", resourceCulture);
            }
        }
        
        internal static string PIPECHAR {
            get {
                return ResourceManager.GetString("PIPECHAR", resourceCulture);
            }
        }
        
        internal static string RC_ACCABOUTSTIP {
            get {
                return ResourceManager.GetString("RC_ACCABOUTSTIP", resourceCulture);
            }
        }
        
        internal static string RC_ACCABOUTTIP {
            get {
                return ResourceManager.GetString("RC_ACCABOUTTIP", resourceCulture);
            }
        }
        
        internal static string RC_ACCHELPSTIP {
            get {
                return ResourceManager.GetString("RC_ACCHELPSTIP", resourceCulture);
            }
        }
        
        internal static string RC_ACCHELPTIP {
            get {
                return ResourceManager.GetString("RC_ACCHELPTIP", resourceCulture);
            }
        }
        
        internal static string RC_ASSIGNMENTDESC {
            get {
                return ResourceManager.GetString("RC_ASSIGNMENTDESC", resourceCulture);
            }
        }
        
        internal static string RC_GATEDOCDESC {
            get {
                return ResourceManager.GetString("RC_GATEDOCDESC", resourceCulture);
            }
        }
        
        internal static string RC_HELPGROUP {
            get {
                return ResourceManager.GetString("RC_HELPGROUP", resourceCulture);
            }
        }
        
        internal static string RC_HELPGROUPTIP {
            get {
                return ResourceManager.GetString("RC_HELPGROUPTIP", resourceCulture);
            }
        }
        
        internal static string RC_HELPTITLE {
            get {
                return ResourceManager.GetString("RC_HELPTITLE", resourceCulture);
            }
        }
        
        internal static string RC_OFFICETAB {
            get {
                return ResourceManager.GetString("RC_OFFICETAB", resourceCulture);
            }
        }
        
        internal static string RC_RELATEDDOCDESC {
            get {
                return ResourceManager.GetString("RC_RELATEDDOCDESC", resourceCulture);
            }
        }
        
        internal static string RC_SAVETOTITLE {
            get {
                return ResourceManager.GetString("RC_SAVETOTITLE", resourceCulture);
            }
        }
        
        internal static string REGKEY_ACCOFFICEADDIN {
            get {
                return ResourceManager.GetString("REGKEY_ACCOFFICEADDIN", resourceCulture);
            }
        }
        
        internal static string REGKEY_WELVATOR {
            get {
                return ResourceManager.GetString("REGKEY_WELVATOR", resourceCulture);
            }
        }
        
        internal static string REPLACE_ASSIGNMENT_LABEL {
            get {
                return ResourceManager.GetString("REPLACE_ASSIGNMENT_LABEL", resourceCulture);
            }
        }
        
        internal static string REPLACE_GATE_LABEL {
            get {
                return ResourceManager.GetString("REPLACE_GATE_LABEL", resourceCulture);
            }
        }
        
        internal static string REPLACE_GATEDOCUMENT_LABEL {
            get {
                return ResourceManager.GetString("REPLACE_GATEDOCUMENT_LABEL", resourceCulture);
            }
        }
        
        internal static string REPLACE_SERVER_URL {
            get {
                return ResourceManager.GetString("REPLACE_SERVER_URL", resourceCulture);
            }
        }
        
        internal static string Network_StatusComplete {
            get {
                return ResourceManager.GetString("Network_StatusComplete", resourceCulture);
            }
        }

        internal static string Network_StatusContacting {
            get {
                return ResourceManager.GetString("Network_StatusContacting", resourceCulture);
            }
        }
        
        internal static string STATUS_LOADINGDATA {
            get {
                return ResourceManager.GetString("STATUS_LOADINGDATA", resourceCulture);
            }
        }

        internal static string Network_StatusReady {
            get {
                return ResourceManager.GetString("Network_StatusReady", resourceCulture);
            }
        }
        
        internal static string STATUS_SAVING {
            get {
                return ResourceManager.GetString("STATUS_SAVING", resourceCulture);
            }
        }
        
        internal static string UI_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("UI_CANCEL_MESSAGE", resourceCulture);
            }
        }
        
        internal static string UI_CANCEL_RESULT {
            get {
                return ResourceManager.GetString("UI_CANCEL_RESULT", resourceCulture);
            }
        }
        
        internal static string UI_COMBO_DEFAULT {
            get {
                return ResourceManager.GetString("UI_COMBO_DEFAULT", resourceCulture);
            }
        }
        
        internal static string UI_NO_FILE_OPEN {
            get {
                return ResourceManager.GetString("UI_NO_FILE_OPEN", resourceCulture);
            }
        }
        
        internal static string UI_SE_BROKEN_LINKS {
            get {
                return ResourceManager.GetString("UI_SE_BROKEN_LINKS", resourceCulture);
            }
        }
    }
}
