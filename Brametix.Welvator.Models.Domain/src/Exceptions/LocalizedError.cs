using System;

namespace Brametix.Welvator.Models.Domain.Exceptions
{
    /// <summary>
    /// An enumeration of possible exceptions that can be thrown when an error event occurs.
    /// 
    /// Needs to be kept in sync with tblLocalizedError!!!
    /// </summary>
    public enum LocalizedError
    {
        /// <summary> Unknown, default. </summary>
        Unknown                                     = 65535    // 0xFFFF
        
        //// Odd Heterogenous Business Calls
        , AddPlanningNode                             = 10000
        , AddPlanningNodeLink                         = 10001
        , AddPlanningNodeType                         = 10002
        , AddPlanningTypeMatrix                       = 10003
        , AddPlanningTypeMetric                       = 10004
        , AddElementWithoutMetric                     = 10005
        , AddElementWithoutMetricFilter               = 10006
        , AddView                                     = 10007
        , AddViewLane                                 = 10008
        , CalculatePlanningNode                       = 10009
        , DeleteListValue                             = 10010
        , DeletePlanningNode                          = 10011
        , DeletePlanningNodeType                      = 10012
        , DeletePlanningTypeMatrix                    = 10013
        , DeletePlanningTypeMetric                    = 10014
        , DeletePlanningView                          = 10015
        , DeleteViewLane                              = 10016
        , EditType                                    = 10017
        , ErrorEndDateBeforeStartDate                 = 10018
        , GetDomainNodeColors                         = 10019
        , GetDomainTimePeriodTypes                    = 10020
        , GetGridCell                                 = 10021
        , GetGridTable                                = 10022
        , GetGridView                                 = 10023
        , GetMetrics                                  = 10024
        , GetPlanningNode                             = 10025
        , GetPlanningNodeDetailOptions                = 10026
        , GetPlanningNodeDetails                      = 10027
        , GetPlanningNodeHierarchy                    = 10028
        , GetPlanningNodeMetricListValues             = 10029
        , GetPlanningNodeProjectMetrics               = 10030
        , GetPlanningNodes                            = 10031
        , GetPlanningNodeTypes                        = 10032
        , GetPlanningTypeMatrices                     = 10033
        , GetProjectLinkDependencyTypes               = 10034
        , GetRelationshipSettings                     = 10035
        , GetQueryListValues                          = 10036
        , GetSavedGridTable                           = 10037
        , GetTeamLeaders                              = 10038
        , GetTeamMembers                              = 10039
        , GetViewLanes                                = 10040
        , GetViews                                    = 10041
        , ManagerUncheckLogic                         = 10042
        , ReadOnlyCheckLogic                          = 10043
        , RestrictedTeamMemberCheckLogic              = 10044
        , SaveView                                    = 10045
        , SelectType                                  = 10046
        , UpdateListValue                             = 10047
        , UpdateNodeElement                           = 10048
        , UpdatePlanningNode                          = 10049
        , UpdatePlanningNodeMetricListValue           = 10050
        , UpdatePlanningNodeType                      = 10051
        , UpdateTypeShowOnFront                       = 10052
        , UpdateView                                  = 10053
        , UpdateViewLane                              = 10054
        , GetDefaultView                              = 10055
        , GetDomainNodeShapes                         = 10056
        , UpdateElementWithMultipleParents            = 10057
        , DeletedAnnotation                           = 10058
        , NoMyProjectViews                            = 10059
        , ClassDoesNotExist                           = 10060  
        , ProcessModelDoesNotExist                    = 10061
        , CannotUpdateNonPlanningElements             = 10062
        , InvalidEnum                                 = 10063
        , ViewDoesntExist                             = 10064
        , TypeNotActive                          = 10065
        , GetGanttView                          = 10066
        , GetViewSettings                       = 10067
        , GetGanttProjects                      = 10068
        , InsufficientPrivilages                = 10069
        , ElementIsLockedForEditing             = 10070
        , ElementIsLockedForEditingByRequestor = 10071
        , DeleteMetricUsedByEvent               = 10072
        , GetUserEditor                         = 10073
        , GetFilteredUsers                      = 10074
        , UserAdminIndex                        = 10075
        , ApplyUserSearch                       = 10076
        , ExcelUserError                        = 10077
        , GetIndividualUserEditor               = 10078
        , UserLoginDuplicate                    = 10079
        , SaveIndividualError                   = 10080
        , NoUsersCreated                        = 10081
        , GetUserError                          = 10082
        , SaveUsers                             = 10083
        , GetDefaultViews                       = 10084
        , ScenarioCheckedOutByUser              = 10085
        , ScenarioAlreadyCheckedIn              = 10086
        , ScenarioNotAvailable                  = 10087
        , CreatingMetric                        = 10088
        , SavingGlobalLinks                     = 10089
        , AddingTemplateVersion                 = 10090
        , ErrorProjectClosed                    = 10091
        , PhaseLocked                           = 10092
        , AddProjectLink                        = 10093
        , SavingProjectLink                     = 10094
        , SaveGanttView                         = 10095
        , MatrixLookupError                     = 10096
        , GetMatrix                             = 10097
        , DeleteLinkTypeError                   = 10098
        , SaveLinkTypeError                     = 10099
        , GetLinkTypeError                      = 10100
        , GetGanttRelationshipsError            = 10101
        , ProjectLinkCircularReference          = 10102
        , GetRelationshipsError                 = 10103 // Unable to validate relationships

        //Activities and Deliverables
        , CannotCreateActivityProjectClosed                                 = 570
        , CannotCreateActivityStageLocked                                   = 571
        , CannotDeleteActivityProjectClosed                                 = 572
        , CannotDeleteActivityStageLocked                                   = 573
        , CannotCreateActivityRequestorRights                               = 576
        , CannotDeleteActivityRequestorRights                               = 577
        , DeliverablesActivitiesNotUpdatedRequestorRights                   = 578

        //Gates
        , RequestorCannotUpdateGatePermissionError = 600

        //Gate Decision
        , ProjectGates_GateIsNotEditable                                    = 643
        , ProjectGates_GateDecisionIsNotEditable                            = 644

        //AccessGroup
        , AddingAccessGroup                                                 = 645
        , UpdatingAccessGroup                                               = 646
        , DeletingAccessGroup                                               = 647
                    
        , DeleteAccessGroupInUse                                            = 50006
        , ErrorUpdatingAccessGroup_RepeatedName                             = 50007
        , ErrorAddingAccessGroup_RepeatedName                               = 50008
        
        // DemandDocument
        , GetDemandComments                                                 = 50009
        , ErrorGettingFullImage                                             = 50010

        //Thumbnail errors
        , ErrorRemovingThumbnail                                            = 50011

        //Gantt
        , GetProjectGanttError                                              = 50012
        , SaveGanttItemError                                                = 50013

        , RecalculateSecurityError                                          = 50014        
        , NoEmailAddressException                                           = 50015

        // Reporting Service Errors
        , DuplicateReportError                                  = 50251 //Duplicate report name iin same resource folder

        //Explode In Excel

        , UploadMetricWorkbook                                  = 50252

        //Messages to return to the Client - For Business rules

        , ErrorNameRequired                                     = 1923  //The field "Name" cannot not be blank

        , ErrorSystemNameRequired                               = 1924  //The field "System Name" cannot not be blank

        , ErrorAccessGroupRequired                              = 1925  //The field "Access Group" cannot not be blank

        , ErrorProcessModelRequired                             = 1926

        , ErrorProjectCodeRequired                              = 1927  //The field "Entry Path" cannot not be blank

        , MetricDetails_DataTypeRequired                        = 1928  //The field "Data Type" cannot not be blank

        , ErrorMetricRequired                                   = 1929  //The field "Metric" cannot not be blank

        , ErrorDuplicateName                                    = 1930  //An item named "[item name]" already exists

        , ErrorAllItemsRequireName                              = 1931  //All items must have a Name

        , ErrorRelatingElements_MustBeMemberOfTeam              = 1932  //You can only relate or unrelate elements when you are a [team member level name] of one of the affected elements' teams. 

        , RequiredIconSet                                       = 1933  //When you create a Shape in Symbols, you must select an icon set.

        , InvalidSystemName                                     = 1934  //To set a design rule for a class, you must define the project design rule.
        
        //Project Workflow Automated Actions
        , Workflow_ErrorAutomatedActionTypeRequired             = 1935 //You must select an automated action.
        , Workflow_UniqueStepName                               = 1936 //Unique step names are required.
        , Workflow_ErrorCreatePDFNoTemplate                     = 1937 //You must select the PDF Template to use when creating PDFs.

        , Error50751                                            = 1938	//Please select either the Single or Double colour output option.
        , Error588                                              = 1939	//Please select number of colour and greyscale images to analyse.

        , MetricDetails_QueryListItemsRequired                  = 1940 //Query lists must contain at least one query item.

        //Metrics
        , Metric_InvalidMetricId                                = 50753 //Cannot update metric. The metric you are trying to update is invalid.

        , LinkTypes_DuplicateSystemName                         = 50800 //System Name is already in use.  
        , LinkTypes_DuplicateDisplayName                        = 50801 //Link Type Name already in use - Duplicate

        //Functions
        , Functions_DuplicateFunctionalAreaSystemName           = 50978 //Duplicate system names for Functional Areas

        //RDMS

        , Matrix_DuplicateSystemName                            = 51001  //Matrix system name is already in use
        , Matrix_InUse                                          = 51002  //Metric/Matrix Group is being used

        , ErrorNoApprovalTimesheetRows                          = 51003 

        , TimesheetAlreadyExits                                 = 51352 // Unable to create a timesheet for this period, a timesheet already exists

        , TimesheetAlreadyRejected                              = 51354 // Timesheet has already been rejected

        , TimesheetAlreadyApproved                              = 51355 // Timesheet has already been approved

        , InvalidMSProjectSummaryTask                   = 51400 // Task is a Summary Task and cannot be saved

        , InvalidUserRoles                              = 51401 // User Does not have valid roles for the welvator document
        , NotDocumentOwner                              = 51402 // Is Not the Document owner

        /// <summary> For Abysses </summary>
        , InvalidUser                                           = 51500

        // Project Documents
        /// <summary> The Document Type selected by the user is not in the system. </summary>
        , InvalidDocumentTypeId                                 = 51600

        /// <summary> The Document Id provided is invalid. </summary>
        , InvalidDocumentId                                     = 51601

        /// <summary> The user trying to access this document can not do so. </summary>
        , UnauthorizedDocumentAccess                            = 51602

        /// <summary> The Version being accessed or deleted does not exist. </summary>
        , VersionDoesntExist                                    = 51603

        /// <summary> The user is not allowed to delete the version. </summary>
        , VersionDeleteUnauthorized                             = 51604

        /// <summary> Multiple Versions of a Document are being Published at once. </summary>
        , PublishMultipleVersionsError                          = 51605

        /// <summary> An invalid Url was entered to create the Document Type Website. </summary>
        , InvalidUriFormat                                      = 51606

        /// <summary> Will be thrown when a website should be added. This setting should always be true. </summary>
        , LinkToWebsitesDisabled                                = 51607

        /// <summary> Will be thrown when a file should be added. Currently this setting is always true, but maintains flexibility to change in the future. </summary>
        , LinkToFileDisabled                                    = 51608

        /// <summary> Access to document denied for related document call. </summary>
        , Abyss_RelatedDocumentAccessDenied                     = 51609

        /// <summary> Error saving matrix quickgrid if modifying an area's class or parent class when it has rules with assigned columns </summary>
        , ErrorSavingMatrixQuickgrid                            = 51610
        
        , CustomUnknownFailure                                  = 99999
    }
}
