using System;

namespace Brametix.Global.Models.Domain.Exceptions
{
    /// <summary>
    /// Refactor to use Brametix.Welvator.Models.Domain.Exceptions.LocalizedError
    /// </summary>
    [Obsolete("Refactor to use Brametix.Welvator.Models.Domain.Exceptions.LocalizedError")]
    public enum LocalizableError : ushort
    {
        #region General Local Errors (0x200 - 0x2FF / 512 - 767)

        /// <summary>
        /// Each value is the numeric code that is turned into a localized message. Callers may
        /// store or compare these numbers, so renumbering a member changes which message an
        /// existing code resolves to. New members need a value that is not already used.
        /// </summary>
        InvalidSystemName = 512,
        InvalidDisplayName = 513,
        InvalidParameterStringLength = 514,
        NullParameter = 515,
        /// <summary>
        /// The catch-all for a bad argument. Use a more specific member above or below when one
        /// fits, so the localized message can say what was wrong.
        /// </summary>
        InvalidParameter = 516,             // Generic invalid parameter error.
        InvalidXml = 517,
        NoFileWasUploaded = 518,
        InvalidReferenceTableExcelFile = 519,
        InvalidOperation = 520,
        MissingReferenceTableWorksheet = 521,
        ReferenceTableNonUniqueColumns = 522,
        ReferenceTableNonUniqueRows = 523,
        IncompatibleDataType = 524,
        /// <summary>
        /// DuplicateSystemName and DuplicateDisplayName are separate codes, so the message can name
        /// the field that clashed.
        /// </summary>
        DuplicateSystemName = 525,
        DuplicateDisplayName = 526,
        /// <summary>
        /// Kept apart from the other reference-table codes because it describes a change compared
        /// with an earlier shape of the table, not a problem inside one file.
        /// </summary>
        ReferenceTableColumnsDecreased = 527,
        MissingParameter = 528,
        ReferenceTableCorporateCurrencyNotSet = 529,
        ReferenceTableMissingCorporateCurrency = 530,
        ReferenceTableBadCorporateCurrencyConversionFactor = 531,
        ReferenceTableBadConversionFactor = 532,
        ReferenceTableBadCurrencyCode = 533,
        MissingSystemName = 534,
        MissingDisplayName = 535,
        MissingFileName = 536,
        ReferenceTableMissingCurrencyName = 537,
        ReferenceTableInvalidCurrencyTable = 538,
        ReferenceTableInvalidRange = 539,
        ReferenceTableIncompatableDataTypes = 540,
        ReferenceTableColumnInvalidSystemName = 541,
        ReferenceTableColumnDuplicateSystemName = 542,
        ExcelFileNotSupported = 543,
        ReferenceTableColumnDataTypeExceeded = 544,
        ReferenceTableColumnMissingSystemName = 545,
        ReferenceTableDuplicateSystemName = 546,
        ReferenceTableInvalidSystemName = 547,
        ReferenceTableDuplicateDisplayName = 548,
        ReferenceTableUniqueRowViolation = 549,
        /// <summary>
        /// From here the codes describe permission and state checks (user, owner, roles, closed
        /// project, locked stage) rather than input format.
        /// </summary>
        ProjectIntegrationDisabled = 550,
        InvalidUser = 551,
        NotDocumentOwner = 552,
        InvalidUserRoles = 553,
        ProjectIsClosed = 554,
        StageIsLocked = 555,
        InvalidActivityID = 556,
        InvalidDeliverableID = 557,
        DirectoryDoesNotExist = 558,
        InvalidUrl = 559,
        CommunicationException = 560,
        InvalidGateDocumentID = 561,
        ExcelMissingRequiredWorksheet = 562,
        FileDoesNotExist = 563,
        InvalidWordFile = 564,
        ReferenceTableColumnDuplicateDisplayName = 565,
        ExceededMaxFileUploadSize = 566,
        ResourcePlanColumnsRequired = 567,
        /// <summary>
        /// The Requestor… codes combine an operation (create, update, delete), an entity (activity,
        /// deliverable, gate, functional area, function) and a reason (permission, name required,
        /// project closed, stage locked). Each combination has its own number, so each message can
        /// be localized separately.
        /// </summary>
        RequestorCannotUpdateActivityPermissionError = 568,
        RequestorCannotUpdateActivityNameRequired = 569,
        RequestorCannotCreateActivityProjectClosed = 570,
        RequestorCannotCreateActivityStageLocked = 571,
        /// <summary>
        /// The numbers in this run do not follow one per step. Look up each value before assuming
        /// the next number is free.
        /// </summary>
        RequestorCannotUpdateActivityProjectClosed = 574,
        RequestorCannotUpdateActivityStageLocked = 575,
        RequestorCannotCreateActivityPermissionError = 576,
        RequestorCannotUpdateDeliverablePermissionError = 578,
        RequestorCannotUpdateDeliverableNameRequired = 579,
        RequestorCannotCreateDeliverableProjectClosed = 580,
        RequestorCannotCreateDeliverableStageLocked = 581,
        RequestorCannotDeleteDeliverableProjectClosed = 582,
        RequestorCannotDeleteDeliverableStageLocked = 583,
        RequestorCannotUpdateDeliverableProjectClosed = 584,
        RequestorCannotUpdateDeliverableStageLocked = 585,
        RequestorCannotCreateDeliverablePermissionError = 586,
        RequestorCannotDeleteDeliverablePermissionError = 587,
        MissingName = 588,
        SnapshotChangeToSysType = 589,
        DeliverableWorkflowStartOwnerError = 591,
        DeliverableWorkflowRunningOwnerError = 592,
        InvalidTemplate = 593,
        PowerPointFileNotSupported = 594,
        WordFileNotSupported = 595,
        ReferenceTableSqlError = 596,
        RequestorCannotCreateGateNameRequired = 597,
        RequestorCannotUpdateGateNameRequired = 598,
        RequestorCannotCreateGatePermissionError = 599,
        RequestorCannotUpdateGatePermissionError = 600,
        RequestorCannotDeleteGatePermissionError = 601,
        RequestorCannotCreateTeamMemberPermissionError = 602,
        RequestorCannotCreateFunctionalAreaPermissionError = 603,
        RequestorCannotCreateFunctionalAreaNameRequired = 604,
        RequestorCannotCreateFunctionalAreaSystemNameRequired = 605,
        RequestorCannotDeleteFunctionalAreaPermissionError = 606,
        RequestorCannotUpdateFunctionalAreaPermissionError = 607,
        RequestorCannotUpdateFunctionalAreaNameRequired = 608,
        RequestorCannotUpdateFunctionalAreaSystemNameRequired = 609,
        RequestorCannotCreateFunctionPermissionError = 610,
        RequestorCannotCreateFunctionNameRequired = 611,
        RequestorCannotCreateFunctionSystemNameRequired = 612,
        RequestorCannotDeleteFunctionPermissionError = 613,
        RequestorCannotUpdateFunctionPermissionError = 614,
        RequestorCannotUpdateFunctionNameRequired = 615,
        RequestorCannotUpdateFunctionSystemNameRequired = 616,
        /// <summary>
        /// This is the last value in the general local range, whose upper bound is 767 (0x2FF). New
        /// general codes still have room up to that bound.
        /// </summary>
        RequestorCannotUpdateUserList = 617,
        #endregion
                
        #region Matrix Errors (618 - 650)
        /// <summary>
        /// This region reuses the name "Matrix Errors" but holds 618 to 650, inside the 512 to 767
        /// general range. It is a different range from the later Matrix region that starts at 3100.
        /// </summary>
        MatrixAddError = 618,
        MatrixGetError = 619,
        MatricesGetError = 620,
        MatrixDeleteError = 621,
        MatrixUpdateError = 622,
        MatrixMetricAddError = 623,
        MatrixMetricDeleteError = 624,
        MetricsGetAvailableToMatrixError = 625,
        MetricsGetAssociatedToMatrixError = 626,
        ModelsGetAvailableToMatrixError = 627,
        ModelsGetAssociatedToMatrixError = 628,
        ProcessModelMatrixAddError = 629,
        ProcessModelMatrixDeleteError = 630,
        MatrixGetAvailableToModelError = 631,
        MatrixGetAssociatedToModelError = 632,
        /// <summary>
        /// The codes from here to the end of the region cover grid lookups, import files and
        /// workflow and gate actions, not only matrices. They share this range because of where
        /// they were numbered, not because of their topic.
        /// </summary>
        ParentQuickGridNotFoundError = 633,
        ParentQuickGridGridNotFoundError = 634,
        CouldNotLoadXmlFileError = 635,
        NoItemsToImportFoundError = 636,
        NoImportFileSelectedError = 637,
        CouldNotLoadFileError = 638,
        WorkflowStoppedError = 639,
        /// <summary>
        /// The underscore in this member name and the ones after it is part of the identifier.
        /// Callers that build resource keys from the member name depend on the exact spelling.
        /// </summary>
        DeliverableWorkflow_ErrorActivitiesNotComplete = 640,
        DeliverableWorklfow_CannotPerformAction = 641,
        ProjectGates_InvalidGatekeeperVote = 642,
        ProjectGates_GateIsNotEditable = 643,
        ProjectGates_GateDecisionIsNotEditable = 644,
        #endregion

        #region General Server Errors

        /// <summary>
        /// This is SQL Server's own deadlock error number, kept unchanged so that a database error
        /// code can be cast straight to this member.
        /// </summary>
        DeadlockError = 1205,       // deadlock error, Microsoft error codes only go to 1059

        #endregion

        #region BLL errors (1800 thru 2099)

        /// <summary>
        /// 1800 is the base of the BLL block. Values run from there one step at a time, and each
        /// code keeps its number even when members are sorted differently in source.
        /// </summary>
        BLL_UNKNOWN_FAILURE = 1800,
        BLL_ACTIVITY_NOT_FOUND = 1801,
        BLL_CHART_NOT_FOUND = 1802,
        BLL_CODE_TOO_LONG = 1803,
        BLL_CODE_USED = 1804,
        BLL_DAL_FAILURE = 1805,
        BLL_DELIVERABLE_NOT_FOUND = 1806,
        BLL_DOMAIN_ENTRY_NOT_FOUND = 1807,
        BLL_FILE_NOT_FOUND = 1808,
        BLL_GATE_NOT_FOUND = 1809,
        BLL_GATEKEEPER_NOT_FOUND = 1810,
        BLL_INACTIVE_MODEL = 1811,
        BLL_INVALID_CODE = 1812,
        BLL_INVALID_COMMENT = 1813,
        BLL_INVALID_DATA_TYPE = 1814,
        BLL_INVALID_DECISION = 1815,
        BLL_INVALID_DESTINATION = 1816,
        BLL_INVALID_DOMAIN = 1817,
        BLL_INVALID_ENUMERATION = 1818,
        BLL_INVALID_LOGIN_NAME = 1819,
        BLL_INVALID_MODEL = 1820,
        BLL_INVALID_NAME = 1821,
        BLL_INVALID_PARENT = 1822,
        BLL_INVALID_POSITION = 1823,
        BLL_INVALID_QUERY_STRING = 1824,
        BLL_INVALID_STATEMENT = 1825,
        BLL_INVALID_STATUS = 1826,
        BLL_INVALID_TEMPLATE = 1827,
        BLL_INVALID_UNC = 1828,
        BLL_INVALID_URL = 1829,
        BLL_INVALID_USER_NAME = 1830,
        BLL_INVALID_XML = 1831,
        /// <summary>
        /// The KOS_ block further down has its own detailed codes. This member reports a KOS
        /// failure as seen from the BLL layer.
        /// </summary>
        BLL_KOS_FAILURE = 1832,
        BLL_LOGIN_TOO_LONG = 1833,
        BLL_METRIC_INACTIVE = 1834,
        BLL_METRIC_NOT_FOUND = 1835,
        BLL_MODEL_IN_USE = 1836,
        BLL_MODEL_NOT_FOUND = 1837,
        BLL_NAME_TOO_LONG = 1838,
        BLL_NAME_USED = 1839,
        BLL_NO_ACCESS = 1840,
        BLL_NO_METRICS_FREE = 1841,
        BLL_NO_ROLE_SPECIFIED = 1842,
        BLL_NODE_IN_USE = 1843,
        BLL_NODE_NOT_FOUND = 1844,
        BLL_NOT_DELETABLE = 1845,
        BLL_NOT_PROJECT_MEMBER = 1846,
        BLL_PARAMETER_NOT_FOUND = 1847,
        BLL_PASSWORD_TOO_LONG = 1848,
        BLL_PHASE_COMPLETED = 1849,
        BLL_PHASE_NOT_FOUND = 1850,
        BLL_PREVIOUS_PHASE_INCOMPLETE = 1851,
        BLL_PROJECT_CLOSED = 1852,
        BLL_PROJECT_NOT_CLOSED = 1853,
        BLL_PROJECT_NOT_FOUND = 1854,
        BLL_QUERY_NOT_FOUND = 1855,
        BLL_REPORT_NOT_FOUND = 1856,
        BLL_REQUESTOR_DELETED = 1857,
        BLL_REQUESTOR_NOT_FOUND = 1858,
        BLL_ROLE_NOT_FOUND = 1859,
        BLL_STAGE_NOT_FOUND = 1860,
        BLL_STATUS_CODE_NOT_FOUND = 1861,
        BLL_STATUS_REPORT_NOT_FOUND = 1862,
        BLL_TEMPLATE_NOT_FOUND = 1863,
        BLL_USER_DELETED = 1864,
        BLL_USER_NOT_FOUND = 1865,
        BLL_VERSION_NOT_FOUND = 1866,
        BLL_INVALID_EXCLUSION = 1867,
        BLL_MEMBER_NOT_FOUND = 1868,
        BLL_INITIALIZATION_FAILURE = 1869,
        BLL_PASSWORD_INCORRECT = 1870,
        BLL_ENCRYPTION_FAILURE = 1871,
        BLL_NO_NODE_SPECIFIED = 1872,
        BLL_TEMPLATE_IN_USE_BY_EXCEL_REPORT = 1873,
        BLL_INVALID_DATE = 1874,
        BLL_NO_SEARCH_SERVER_SPECIFIED = 1875,
        BLL_EXCEL_REPORT_NOT_FOUND = 1876,
        BLL_INVALID_TEMPLATE_TYPE = 1877,
        BLL_EXCEL_DOWNLOAD_REGKEY_NOT_FOUND = 1878,
        BLL_DELIV_INVALID_PROJECT = 1879,
        BLL_INVALID_LOGIN_DOMAIN = 1880,
        BLL_INVALID_MODEL_TYPE_ID = 1881,
        BLL_INVALID_OWNER_ID = 1882,
        BLL_INVALID_ACCESS_NODE_ID = 1883,
        BLL_INVALID_DELIVERABLE_ID = 1884,
        BLL_INVALID_PROJECT_TYPE_ID = 1885,
        BLL_INVALID_SUBMITTER_ID = 1886,
        BLL_TEMPLATE_IN_USE_BY_IDEA_DELIVERABLE = 1887,
        BLL_NODE_IN_USE_BY_IDEA_MODEL = 1888,
        BLL_INVALID_IDEA_MODEL = 1889,
        BLL_INVALID_IDEA_MODEL_NO_ACCESS_NODE = 1890,
        /// <summary>
        /// The codes from 1891 to 1897 cover checks on a user-supplied query text: prohibited
        /// keywords, required SELECT and FROM, and at most one SELECT, FROM or WHERE.
        /// </summary>
        BLL_PROHIBITED_SQL_KEYWORD = 1891,
        BLL_SELECT_KEYWORD_REQUIRED = 1892,
        BLL_FROM_KEYWORD_REQUIRED = 1893,
        BLL_RESTRICTED_VIEW_REQUESTED = 1894,
        BLL_MULTIPLE_SELECT_KEYWORDS = 1895,
        BLL_MULTIPLE_FROM_KEYWORDS = 1896,
        BLL_MULTIPLE_WHERE_KEYWORDS = 1897,
        BLL_INVALID_METRIC_TOKEN_SYNTAX = 1898,
        BLL_INVALID_ROUTING_TYPE = 1899,
        /// <summary>
        /// The lock codes (1900, 1934, 1935) tell "could not lock" apart from "already locked by
        /// someone else" for activities and web documents.
        /// </summary>
        BLL_LOCK_FAILURE = 1900,
        BLL_WINDOWS_GROUP_NOT_FOUND = 1901,
        BLL_INVALID_REPORTING_ROLE_ID = 1902,
        BLL_INVALID_EMAIL_ADDRESS = 1903,
        BLL_GATEDOCUMENT_NOT_FOUND = 1904,
        BLL_GATEDOCUMENT_INVALID_PROJECT = 1905,
        BLL_PROFILE_NOT_FOUND = 1906,
        BLL_INVALID_CONTENTSOURCEID = 1907,
        BLL_UPLOAD_REGKEY_NOT_FOUND = 1908,
        BLL_AUTO_FAILURE = 1909,
        BLL_INVALID_CLASS = 1910,
        BLL_INVALID_LINKTYPE = 1911,
        BLL_SYSTEMNAME_USED = 1912,
        BLL_INVALID_SYSTEMNAME = 1913,
        BLL_INVALID_LINKFROMNAME = 1914,
        BLL_INVALID_LINKTONAME = 1915,
        BLL_INVALID_LINKFROMCLASS = 1916,
        BLL_INVALID_LINKTOCLASS = 1917,
        BLL_ACTIVE_LINKTYPE = 1918,
        BLL_INVALID_PROJECTLINKTYPE = 1919,
        BLL_INVALID_LINKSIDE = 1920,
        BLL_INVALID_LEFTPROJECT = 1921,
        BLL_INVALID_RIGHTPROJECT = 1922,
        BLL_MISSING_DISPLAYNAME = 1923,
        BLL_MISSING_SYSTEMNAME = 1924,
        BLL_INVALID_LINKLINECOLOR = 1925,
        BLL_INVALID_LINKLINESTYLE = 1926,
        BLL_INVALID_LINKLINEHEADS = 1927,
        BLL_INVALID_PROCESS_TYPE = 1928,
        BLL_CATEGORY_NOT_DEFINED = 1929,
        BLL_INVALID_VMADDRESS = 1930,
        BLL_DUPLICATE_LINK = 1931,
        BLL_TASK_NOT_FOUND = 1932,
        BLL_KOS_DIRECTORY_NOTFOUND = 1933,
        BLL_ACTIVITY_ALREADY_LOCKED = 1934,
        BLL_WEBDOC_ALREADY_LOCKED = 1935,
        BLL_INVALID_SECURITY_PROFILE = 1936,
        /// <summary>
        /// This is the last BLL value in use. The block is reserved up to 2099.
        /// </summary>
        BLL_MISSING_INTROUBLENOTES = 1937,

        #endregion


        #region KOS Errors

        /// <summary>
        /// The KOS block starts at 2200, leaving the numbers between the end of the BLL reservation
        /// (2099) and 2200 unassigned.
        /// </summary>
        KOS_UNKNOWN_FAILURE = 2200,
        KOS_ID_UNKNOWN = 2201,
        /// <summary>
        /// This member name is spelled "UNKOWN". Keep that spelling wherever the member name is
        /// used as a text key.
        /// </summary>
        KOS_VERSION_UNKOWN = 2202,
        KOS_NAMESPACE_UNKNOWN = 2203,
        KOS_LANGUAGE_UNKNOWN = 2204,
        KOS_METADATA_BAD = 2205,
        KOS_FILE_NOTFOUND = 2206,
        KOS_PARENT_INCOMPATIBLE = 2207,
        KOS_PATH_INVALID = 2208,
        KOS_PATH_ACCESS_DENIED = 2209,
        KOS_REGISTRY_KEYNOTFOUND = 2210,
        KOS_METADATA_SOURCENOTFOUND = 2211,

        #endregion

        #region Metric Errors (3000 - 3099 / 0xBB8 - 0xC1B)

        /// <summary>
        /// Indicates a missing metric value.
        /// </summary>
        METRIC_VALUE_REQUIRED = 3000,

        /// <summary>
        /// Indicates a metric value type mistmatch.
        /// </summary>
        METRIC_TYPE_MISMATCH_NUMBER = 3001,

        /// <summary>
        /// Indicates a metric value type mistmatch.
        /// </summary>
        METRIC_TYPE_MISMATCH_DATE = 3002,

        /// <summary>
        /// Indicates that the parameter's contents is not a valid list value reference.
        /// </summary>
        METRIC_INVALID_LIST_VALUE = 3003,

        /// <summary>
        /// Indicates that the parameter's contents is not a valid multi-select list value reference.
        /// </summary>
        METRIC_INVALID_MULTISELECT_LIST_VALUE = 3004,

        /// <summary>
        /// Indicates that an unspecified error has occurred while processing the metric or
        /// metric value.
        /// </summary>
        METRIC_EXCEPTION = 3005,

        /// <summary>
        /// Indicates that the specified metric could not be found in the database.
        /// </summary>
        METRIC_NOT_FOUND = 3006,

        /// <summary>
        /// Indicates that the specified metric is inactive.
        /// </summary>
        METRIC_INACTIVE = 3007,

        /// <summary>
        /// Indicates that the data type specified for a metric must be either Description, List, MultiSelectList, or Number.
        /// </summary>
        METRIC_INVALID_METRICDATATYPE = 3008,

        /// <summary>
        /// Indicates that the data type specified for a metric must be Number.
        /// </summary>
        METRIC_INVALID_EXPRESSION = 3009,

        #endregion

        #region Matrix Errors (3100 - 3149 / 0xC1C - 0xC4D)

        /// <summary>
        /// Indicates that the specified matrix could not be found.
        /// </summary>
        MATRIX_NOT_FOUND = 3100,

        /// <summary>
        /// Indicates that the specified matrix is inactive.
        /// </summary>
        MATRIX_INACTIVE = 3101,

        /// <summary>
        /// Indicates that the specified matrix is not associated with the specified model.
        /// </summary>
        MATRIX_NOT_IN_MODEL = 3102,

        /// <summary>
        /// Indicates that the specified metric is not associated with the specified matrix.
        /// </summary>
        MATRIX_METRIC_NOT_ASSOCIATED = 3103,

        #endregion

        #region Matrix Metric Value Errors (3150 - 3199 / 0xC4E - 0xC7F)

        /// <summary>
        /// Indicates a missing metric value.
        /// </summary>
        MATRIX_METRIC_VALUE_REQUIRED = 3150,

        /// <summary>
        /// Indicates a metric value type mistmatch.
        /// </summary>
        MATRIX_METRIC_TYPE_MISMATCH_NUMBER = 3151,

        /// <summary>
        /// Indicates a metric value type mistmatch.
        /// </summary>
        MATRIX_METRIC_TYPE_MISMATCH_DATE = 3152,

        /// <summary>
        /// Indicates that the parameter's contents is not a valid list value reference.
        /// </summary>
        MATRIX_METRIC_INVALID_LIST_VALUE = 3153,

        /// <summary>
        /// Indicates that the parameter's contents is not a valid multi-select list value reference.
        /// </summary>
        MATRIX_METRIC_INVALID_MULTISELECT_LIST_VALUE = 3154,

        /// <summary>
        /// Indicates that an unspecified error has occurred while processing the metric or
        /// metric value.
        /// </summary>
        MATRIX_METRIC_EXCEPTION = 3155,

        /// <summary>
        /// Indicates that the specified metric could not be found in the database.
        /// </summary>
        MATRIX_METRIC_NOT_FOUND = 3156,

        /// <summary>
        /// Indicates that the specified metric is inactive.
        /// </summary>
        MATRIX_METRIC_INACTIVE = 3157,

        #endregion

        #region Batch save names (same codes as the Metric and Matrix regions above)

        DataEngineSaveErrorValueRequired = METRIC_VALUE_REQUIRED,
        DataEngineSaveErrorTypeMismatchNumber = METRIC_TYPE_MISMATCH_NUMBER,
        DataEngineSaveErrorTypeMismatchDate = METRIC_TYPE_MISMATCH_DATE,
        DataEngineSaveErrorInvalidListValue = METRIC_INVALID_LIST_VALUE,
        DataEngineSaveErrorInvalidMultiSelectListValue = METRIC_INVALID_MULTISELECT_LIST_VALUE,
        DataEngineSaveErrorMetricNotFound = METRIC_NOT_FOUND,
        DataEngineSaveErrorInactiveMetric = METRIC_INACTIVE,
        MatrixNotFound = MATRIX_NOT_FOUND,
        MatrixInvalid = MATRIX_INACTIVE,
        MatrixModelNotFound = MATRIX_NOT_IN_MODEL,
        MatrixMetricNotFound = MATRIX_METRIC_NOT_ASSOCIATED,
        MatrixNoValue = MATRIX_METRIC_VALUE_REQUIRED,
        MatrixTypeMismatchNumber = MATRIX_METRIC_TYPE_MISMATCH_NUMBER,
        MatrixTypeMismatchDate = MATRIX_METRIC_TYPE_MISMATCH_DATE,
        MatrixInvalidListValue = MATRIX_METRIC_INVALID_LIST_VALUE,
        MatrixInvalidMultiListValue = MATRIX_METRIC_INVALID_MULTISELECT_LIST_VALUE,
        MatrixInvalidMetricName = MATRIX_METRIC_NOT_FOUND,
        MatrixInactiveMetric = MATRIX_METRIC_INACTIVE,

        #endregion

        #region Matrix Import Errors (3200 - 3299 / 0xC80 - 0xCE3)

        /// <summary>
        /// Indicates that the specified matrix doesn't exist.
        /// </summary>
        MATRIX_IMPORT_MATRIX_NOT_FOUND = 3200,

        /// <summary>
        /// Indicates that the configuration information wasn't found.
        /// </summary>
        MATRIX_IMPORT_CONFIG_TABLE_NOT_FOUND = 3201, 

        /// <summary>
        /// Indictes that the data wasn't found.
        /// </summary>
        MATRIX_IMPORT_DATA_TABLE_NOT_FOUND = 3202,

        /// <summary>
        /// Indicates that the Export Column item is missing from the worksheet containing
        /// the import matrix data.
        /// </summary>
        MATRIX_IMPORT_EXPORT_COLUMN_MISSING = 3203,

        /// <summary>
        /// Indicates that the import matrix data file contains more than one column configured
        /// as the Export Column.
        /// </summary>
        MATRIX_IMPORT_DUPLICATE_EXPORT_COLUMNS = 3204,

        /// <summary>
        /// Indicates that the Export Column value(s) in the import matrix data aren't unique.
        /// </summary>
        MATRIX_IMPORT_EXPORT_ROW_VALUE_NOT_UNIQUE = 3205,

        /// <summary>
        /// Indicates that the required Metric columns aren't present.
        /// </summary>
        MATRIX_IMPORT_MISSING_METRIC_COLUMN = 3206,

        /// <summary>
        /// Indicates that there are more than one metric columns with the same values.
        /// </summary>
        MATRIX_IMPORT_DUPLICATE_METRIC_COLUMNS = 3207,

        /// <summary>
        /// Indicates that there values in the metric rows aren't unique.
        /// </summary>
        MATRIX_IMPORT_METRIC_ROW_VALUE_NOT_UNIQUE = 3208,

        /// <summary>
        /// Indicates that the metric doesn't exist in the matrix being imported to.
        /// </summary>
        MATRIX_IMPORT_METRIC_NAME_NOT_MAPPED = 3209,

        /// <summary>
        /// The specified workbook is missing the Project Metadata column.
        /// </summary>
        MATRIX_IMPORT_MISSING_PROJECT_METADATA_COLUMN = 3210,

        /// <summary>
        /// The specified workbook has more than one Project Metadata column.
        /// </summary>
        MATRIX_IMPORT_DUPLICATE_PROJECT_METADATA_COLUMNS = 3211,

        /// <summary>
        /// All of the Project Metadata values in the spreadsheet aren't unique.
        /// </summary>
        MATRIX_IMPORT_PROJECT_METADATA_ROW_VALUE_NOT_UNIQUE = 3212,

        /// <summary>
        /// The Project Identifier in the workbook is not this pair of Process Model.
        /// </summary>
        /// <remarks>
        /// This would likely happen because the Process Models have been imported, but the Identifier values
        /// weren't consistent in the workbook.  One row in the Data table would have Identifier value=XX99999
        /// and Process Model =PM-ABC; another row would have Identifier = XX88888 and Process Model = PM-OTH.
        ///  
        /// In this example the user violated the business rule that a given Identifier value can only exist in
        /// one Process Model.  Right now the import to moved forward, but this is an error once the import is complete.
        /// </remarks>
        MATRIX_IMPORT_IDENTIFIER_PROCESSMODEL_PAIR_NOT_FOUND = 3213,

        /// <summary>
        /// The Project Model row is missing from the worksheet.
        /// </summary>
        MATRIX_IMPORT_MISSING_PROCESSMODELNAME_ROW = 3214,

        /// <summary>
        /// The Project Metadata row doesn't exist in the matrix being imported into.
        /// </summary>
        MATRIX_IMPORT_PROJECT_METADATA_NAME_NOT_MAPPED = 3215,

        /// <summary>
        /// The Unique ID column wasn't found in the import file.
        /// </summary>
        MATRIX_IMPORT_MISSING_UNIQUE_IDENTIFIER_COLUMN = 3216,

        /// <summary>
        /// More than one Unique ID column is present in the import file.
        /// </summary>
        MATRIX_IMPORT_DUPLICATE_UNIQUE_IDENTIFIER_COLUMNS = 3217,

        /// <summary>
        /// Null values were found in the Unique ID row.
        /// </summary>
        MATRIX_IMPORT_UNIQUE_IDENTIFIER_ROW_VALUE_NOT_SET = 3218,

        /// <summary>
        /// The Unique ID column contains more than one row with the same value.
        /// </summary>
        MATRIX_IMPORT_DUPLICATE_UNIQUE_IDENTIFIER_ROW_VALUES = 3219,

        /// <summary>
        /// The destination matrix isn't active.
        /// </summary>
        MATRIX_IMPORT_MATRIX_NOT_ACTIVE = 3220,

        /// <summary>
        /// The Export Column value(s) do not appear to exist as a record in the data table.
        /// </summary>
        MATRIX_IMPORT_EXPORT_ROW_MISSING_FROM_DATA_TABLE = 3221,

        /// <summary>
        /// The specified MatrixMetric is not part of the destination matrix being imported to.
        /// </summary>
        MATRIX_IMPORT_METRIC_NOT_FOUND = 3222,

        /// <summary>
        /// One or more of the MatrixMetric rows is missing from the Metric Column row
        /// in the workbook.
        /// </summary>
        MATRIX_IMPORT_MATRIXMETRIC_MISSING_FROM_METRIC_COLUMN = 3223,

        /// <summary>
        /// The Process Model that the data row is assigned to does not exist in the Process model.
        /// </summary>
        MATRIX_IMPORT_PROCESS_MODEL_NOT_FOUND = 3224,
        
        /// <summary>
        /// The Unique Identifier value in the worksheet is an invalid datatype.
        /// </summary>
        MATRIX_IMPORT_UNIQUE_IDENTIFIER_NONMATRIX = 3225,

        /// <summary>
        /// The Unique Identifier value in the worksheet is of the an invalid regex datatype.
        /// </summary>
        MATRIX_IMPORT_UNIQUE_IDENTIFIER_DATATYPE_ERROR = 3226,

        /// <summary>
        /// The Unique Identifier column in the worksheet is missing data for a particular Process Model.
        /// 
        /// For example, the worksheet has identifier=genid02 & processmodel=PM-ABC and identifier=altid20 & processmodel=PM-OTHER,
        /// and the database is configured to use identifier=genid02 for PM-ABC and it doesn't have an identifier override for 
        /// PM-OTHER (so it uses autogen which is altid20.)
        /// 
        /// There was an error here as a connection wasn't found between genid02 and PM-OTHER since the workbook has data for identifier=altid04 and 
        /// processmodel=PM-OTHER.  This suggests that the spreadsheet is incorrect and is problematic since PM-ABC data is getting wiped out.
        /// </summary>
        MATRIX_IMPORT_PROCESSMODEL_MISSING_UNIQUE_IDENTIFIER_ASSOCIATION = 3227,

        /// <summary>
        /// The Unique Identifier value in the worksheet doesn't match what's in the spreadsheet.
        /// </summary>
        MATRIX_IMPORT_AUTOGEN_ID_ERROR = 3229,

        /// <summary>
        /// The Unique Identifier & Process Model pair assigned in the specified workbook already has different
        /// values.  The system won't overwrite these values when this error occurs.
        /// </summary>
        MATRIX_IMPORT_DUPLICATE_IDENTIFIER_PROCESSMODEL_PAIR = 3230,

        /// <summary>
        /// The system was given an Unique Identifier that doesn't exist in the matrix being imported to.
        /// </summary>
        MATRIX_IMPORT_INVALID_UNIQUE_IDENTIFIER = 3231,

        /// <summary>
        /// Indicates a Metric Reference Table type mistmatch.
        /// </summary>
        MATRIX_IMPORT_METRIC_REFTABLE_TYPE_MISMATCH = 3232,

        /// <summary>
        /// Indicates a Project Metadata Id Code type mistmatch.
        /// </summary>
        MATRIX_IMPORT_PROJECT_CODE_TYPE_MISMATCH = 3233,

        /// <summary>
        /// Indicates that the specified matrix is not associated with the specified process model.
        /// </summary>
        MATRIX_IMPORT_MATRIX_NOT_ASSOCIATED_WITH_PROCESS_MODEL = 3234,
          
        /// <summary>
        /// Indicates that the parameter's contents is not a valid list value reference.
        /// </summary>
        MATRIX_IMPORT_METRIC_LIST_VALUE_INVALID = 3235,

        /// <summary>
        /// Indicates that the parameter's contents is not a valid multi-select list value reference.
        /// </summary>
        MATRIX_IMPORT_METRIC_MULTI_LIST_VALUE_INVALID = 3236,
        #endregion

        #region Planning Hierarchy Errors (3300)

        /// <summary>
        /// Indicates that a circular reference was detected in the Planning Hierarchy.
        /// </summary>
        /// <remarks>Should probably only appear if it somehow happens at the bll/dal dataset layer.  Otherwise this should appear at the XML validation step.</remarks>
        PLANNING_HIERARCHY_INFINITE_RECURSION = 3300,

        #endregion

        #region General Database Errors (50000-51999)

        /// <summary>
        /// error only one root node allowed
        /// </summary>
        DB_ERR_ONLY_ONE_ROOTNODE_ALLOWED = 50002,

        /// <summary>
        /// Attempt to assign an user to a group with an invalid ID.
        /// </summary>
        DB_ERR_INVALID_PROJECT_GROUP_ID = 50005,

        /// <summary>
        /// the templateId specified is invalid
        /// </summary>
        DB_ERR_INVALID_TEMPLATE_ID = 50050,

        /// <summary>
        /// the templateType specified is invalid
        /// </summary>
        DB_ERR_INVALID_TEMPLATE_TYPE = 50051,

        /// <summary>
        /// the typeId specified is invalid
        /// </summary>
        DB_ERR_INVALID_TEMPLATE_TYPE_ID = 50052,

        /// <summary>
        /// the specified template is in use by an excel report
        /// </summary>
        DB_ERR_TEMPLATE_IN_USE_BY_EXCEL_REPORT = 50053,

        /// <summary>
        /// the specified template is in use by an IDEA deliverable
        /// </summary>
        DB_ERR_TEMPLATE_IN_USE_BY_IDEA_DELIVERABLE = 50054,

        /// <summary>
        /// Duplicate resource pool name.
        /// </summary>
        DB_ERR_DUPLICATE_POOL_NAME = 50100,

        /// <summary>
        /// Invalid pool owner or pool owner not a resource manager.
        /// </summary>
        DB_ERR_OWNER_INVALID_OR_NOT_RM = 50101,

        /// <summary>
        /// Invalid or non-existent pool ID.
        /// </summary>
        DB_ERR_INVALID_POOL_ID = 50102,

        /// <summary>
        /// Invalid or non-existent pool resource ID.
        /// </summary>
        DB_ERR_INVALID_RESOURCE_ID = 50103,

        /// <summary>
        /// Invalid or non-existent demand type.
        /// </summary>
        DB_ERR_INVALID_DEMAND_TYPE_ID = 50104,

        /// <summary>
        /// End date preceeds start date for a given activity, deliverable, gate, or demand.
        /// </summary>
        DB_ERR_TIME_PERIOD_OUT_OF_RANGE = 50105,

        /// <summary>
        /// Activity is not a child of a deliverable.
        /// </summary>
        DB_ERR_INVALID_DEMAND_ID = 50106,

        /// <summary>
        /// Invalid or non-existent plan ID.
        /// </summary>
        DB_ERR_INVALID_PLAN_ID = 50107,

        /// <summary>
        /// Cannot delete a pool containing active demands.
        /// </summary>
        DB_ERR_POOL_CONTAINS_ACTIVE_DEMANDS = 50108,

        /// <summary>
        /// Resource name must be provided.
        /// </summary>
        DB_ERR_RESOURCE_NAME_NOT_SUPPLIED = 50109,

        /// <summary>
        /// User is already in pool.
        /// </summary>
        DB_ERR_USER_ALREADY_IN_POOL = 50110,

        /// <summary>
        /// Cannot delete a resource that has active demands.
        /// </summary>
        DB_ERR_RESOURCE_CONTAINS_ACTIVE_DEMANDS = 50111,

        /// <summary>
        /// The pool is inactive.
        /// </summary>
        DB_ERR_POOL_INACTIVE = 50112,

        /// <summary>
        /// Invalid or non-existent Activity ID.
        /// </summary>
        DB_ERR_INVALID_ACTIVITY_ID = 50150,

        /// <summary>
        /// Invalid or non-existent activity status code.
        /// </summary>
        DB_ERR_INVALID_ACTIVITY_STATUS_CODE = 50151,

        /// <summary>
        /// invalid deliverableId - a deliverable with the given id does not exist
        /// </summary>
        DB_ERR_DELIVERABLE_INVALID_DELIVERABLE_ID = 50200,

        /// <summary>
        /// invalid userId specified for reviewer for deliverable
        /// </summary>
        DB_ERR_INVALID_PROJECT_DELIVERABLE_REVIEWER_ID = 50201,

        /// <summary>
        /// invalid statusCode specified for deliverable
        /// </summary>
        DB_ERR_INVALID_DELIVERABLE_STATUS_CODE = 50202,

        /// <summary>
        /// invalid snapshot ID
        /// </summary>
        DB_ERR_INVALID_SNAPSHOT_ID = 50202,

        /// <summary>
        /// an IDEA deliverable snapshot is already in progress
        /// </summary>
        DB_ERR_SNAPSHOT_IN_PROGRESS = 50225,

        /// <summary>
        /// a snapshot with a given id does not exist
        /// </summary>
        DB_ERR_SNAPSHOT_INVALID_ID = 50229,

        /// <summary>
        /// the reportId specified is invalid
        /// </summary>
        DB_ERR_INVALID_EXCEL_REPORT_ID = 50250,

        /// <summary>
        /// the specified report name already exists
        /// </summary>
        DB_ERR_DUPLICATE_REPORT_NAME = 50251,

        /// <summary>
        /// A project with the given ID could not be located.
        /// </summary>
        DB_ERR_INVALID_PROJECT = 50300,

        /// <summary>
        /// The specified processType was not defined as a 'Project' type in ltproccesstype.
        /// </summary>
        DB_ERR_INVALID_PROCESS_TYPE_ID_FOR_PROJECT = 50301,

        /// <summary>
        /// Indicates that the sourceProjectID parameter does not reference an existing
        /// Project entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_PROJECT_ID = 50302,

        /// <summary>
        /// error project is closed
        /// </summary>
        DB_ERR_PROJECT_CLOSED = 50303,

        /// <summary>
        /// error project related file with the given ID could not be located.
        /// </summary>
        DB_ERR_INVALID_RELATED_FILE_ID = 50304,

        /// <summary>
        /// Indicates that the sourceDeliverableID parameter does not reference an existing
        /// Deliverable entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_DELIVERABLE_ID = 50305,

        /// <summary>
        /// Indicates that the sourceProjectPhaseID parameter does not reference an existing
        /// ProjectPhase entity.
        /// </summary>
        DB_ERR_INVALID_PROJECT_PHASE_ID = 50306,

        /// <summary>
        /// error stage is locked
        /// </summary>
        DB_ERR_STAGE_LOCKED = 50308,

        /// <summary>
        /// Indicates that the sourceGateDocumentID parameter does not reference an existing
        /// GateDocument entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_GATE_DOCUMENT_ID = 50309,

        /// <summary>
        /// the queryId specified is invalid (query 1)
        /// </summary>
        DB_ERR_INVALID_QUERY_ID_QUERY_1 = 50351,

        /// <summary>
        /// the queryId specified is invalid (query 2)
        /// </summary>
        DB_ERR_INVALID_QUERY_ID_QUERY_2 = 50352,

        /// <summary>
        /// the queryId specified is invalid (query 3)
        /// </summary>
        DB_ERR_INVALID_QUERY_ID_QUERY_3 = 50353,

        /// <summary>
        /// the queryId specified is invalid (query 4)
        /// </summary>
        DB_ERR_INVALID_QUERY_ID_QUERY_4 = 50354,

        /// <summary>
        /// the queryId specified is invalid (query 5)
        /// </summary>
        DB_ERR_INVALID_QUERY_ID_QUERY_5 = 50355,

        /// <summary>
        /// the query name specified is already in use
        /// </summary>
        DB_ERR_DUPLICATE_QUERY_NAME = 50356,

        /// <summary>
        /// invalid userId specified for reviewer for deliverable
        /// </summary>
        DB_ERR_DELIVERABLE_INVALID_USER_ID = 50400,

        /// <summary>
        /// the specified user is already the team leader.  they can't be removed from the
        /// team or moved to a different team.
        /// </summary>
        DB_ERR_INVALID_USER_ID_FOR_TEAM_LEADER = 50401,

        /// <summary>
        /// the specified login name is already in use
        /// </summary>
        DB_ERR_LOGIN_ALREADY_EXISTS = 50402,

        /// <summary>
        /// the specified entity type wasn't found in the database
        /// </summary>
        DB_ERR_INVALID_TYPE_ID = 50451,

        /// <summary>
        /// the specified discussion id is invalid
        /// </summary>
        DB_ERR_INVALID_DISCUSSION_ID = 50453,

        /// <summary>
        /// Indicates that the sourceParentID parameter does not reference an existing
        /// entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_PARENT_ID = 50454,

        /// <summary>
        /// Indicates that the processModelID parameter does not reference an existing
        /// ProcessModel entity.
        /// </summary>
        DB_ERR_INVALID_PROCESS_MODEL_ID = 50500,

        /// <summary>
        /// The specified processType was not defined as a 'ProcessModel' type in ltproccesstype.
        /// </summary>
        DB_ERR_INVALID_PROCESS_TYPE_ID_FOR_MODEL = 50501,

        /// <summary>
        /// Indicates that the sourceProcessModelID parameter does not reference an existing
        /// ProcessModel entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_PROCESS_MODEL_ID = 50502,

        /// <summary>
        /// Indicates that the targetProcessModelID parameter does not reference an existing
        /// ProcessModel entity.
        /// </summary>
        DB_ERR_INVALID_TARGET_PROCESS_MODEL_ID = 50503,

        /// <summary>
        /// Indicates that the sourcePhaseID parameter does not reference an existing
        /// PMPhase entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_PM_PHASE_ID = 50504,

        /// <summary>
        /// Indicates that the targetPMPhaseID parameter does not reference an existing
        /// PMPhase entity.
        /// </summary>
        DB_ERR_INVALID_TARGET_PM_PHASE_ID = 50505,

        /// <summary>
        /// Indicates that the sourceDeliverableID parameter does not reference an existing
        /// PMDeliverable entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_PM_DELIVERABLE_ID = 50506,

        /// <summary>
        /// Indicates that the targetDeliverableID parameter does not reference an existing
        /// PMDeliverable entity.
        /// </summary>
        DB_ERR_INVALID_TARGET_PM_DELIVERABLE_ID = 50507,

        /// <summary>
        /// Indicates that the deliverableID parameter does not reference an existing
        /// PMDeliverable entity.
        /// </summary>
        DB_ERR_INVALID_PM_DELIVERABLE_ID = 50508,

        /// <summary>
        /// Indicates that the reviewerID parameter does not reference an existing
        /// PMDeliverableReviewer entity.
        /// </summary>
        DB_ERR_INVALID_PM_DELIVERBLE_REVIEWER_ID = 50509,

        /// <summary>
        /// Indicates that the sourceGateDocumentID parameter does not reference an existing
        /// PMGateDocument entity.
        /// </summary>
        DB_ERR_INVALID_SOURCE_PM_GATE_DOCUMENT_ID = 50510,

        /// <summary>
        /// Indicates that the targetGateDocumentID parameter does not reference an existing
        /// PMGateDocument entity.
        /// </summary>
        DB_ERR_INVALID_TARGET_PM_GATE_DOCUMENT_ID = 50511,

        /// <summary>
        /// Indicates that the activityID parameter does not reference an existing
        /// PMActivity entity.
        /// </summary>
        DB_ERR_INVALID_PM_ACTIVITY_ID = 50512,

        /// <summary>
        /// Indicates that the gate document name provided is already in use.
        /// </summary>
        DB_ERR_GATE_DOCUMENT_NAME_IN_USE = 50550,

        /// <summary>
        /// Indicates that the sourceGateDocumentID parameter does not reference an existing
        /// GateDocument entity.
        /// </summary>
        DB_ERR_INVALID_GATE_DOCUMENT_ID = 50551,

        /// <summary>
        /// indicates that the migration map wasn't found
        /// </summary>
        DB_ERR_INVALID_MIGRATION_MAP_ID = 50600,

        /// <summary>
        /// The specified session does not exist.
        /// </summary>
        DB_ERR_NO_SESSION = 50650,

        /// <summary>
        /// The specified reason code cannot be deleted because it is in use.
        /// </summary>
        DB_ERR_REASON_CODE_IN_USE = 50675,

        /// <summary>
        /// An class is already defined with the specified systemName.  System names must be unique.
        /// </summary>
        DB_ERR_DUPLICATE_CLASS_SYSTEMNAME = 50676,

        /// <summary>
        /// The specified ProcessType was not defined as a 'Class' type in ltProcessType.
        /// </summary>
        DB_ERR_INVALID_PROCESS_TYPE_FOR_CLASS = 50677,

        /// <summary>
        /// A class with the given ID could not be located.
        /// </summary>
        DB_ERR_INVALID_CLASS = 50678,

        /// <summary>
        /// The given login visibilty type ID doesn not exist.
        /// </summary>
        DB_ERR_INVALID_CLASS_GATE_LINEUP_VISIBILITY_TYPE_ID = 50679,

        /// <summary>
        /// The given reporting visibility type ID doesn't exist.
        /// </summary>
        DB_ERR_INVALID_CLASS_REPORTING_VISIBILITY_TYPE_ID = 50680,

        /// <summary>
        /// error invalid reviewId
        /// </summary>
        DB_ERR_INVALID_REVIEW_ID = 50700,

        /// <summary>
        /// error invalid deliverable version number
        /// </summary>
        DB_ERR_INVALID_DELIVERABLE_VERSION = 50701,

        /// <summary>
        /// error invalid review decision ID
        /// </summary>
        DB_ERR_INVALID_REVIEW_DECISION_ID = 50702,

        /// <summary>
        /// error no deliverable version uploaded
        /// </summary>
        DB_ERR_NO_DELIVERABLE_VERSION_UPLOADED = 50703,

        /// <summary>
        /// error the routing type ID doesn't exist
        /// </summary>
        DB_ERR_INVALID_ROUTING_TYPE_ID = 50704,

        /// <summary>
        /// The system has exceeded the maximum number of classification metrics allowed.
        /// </summary>
        DB_ERR_EXCEEDED_MAX_CLASSIFICATION_METRICS = 50750,

        /// <summary>
        /// Indicates that the given system name is already in use by a metric.
        /// </summary>
        DB_ERR_DUPLICATE_METRIC_SYSTEMNAME = 50751,

        /// <summary>
        /// The report metrics requested exceeding the maximum allowed for the given data type.
        /// </summary>
        DB_ERR_EXCEEDED_MAX_REPORT_METRICS_FOR_DATA_TYPE = 50752,

        /// <summary>
        /// The quickgrid id is invalid.
        /// </summary>
        DB_ERR_QUICKGRID_INVALIDID = 50725,

        /// <summary>
        /// The quickgrid system name is already in use.
        /// </summary>
        DB_ERR_QUICKGRID_DUPLICATESYSTEMNAME = 50726,

        /// <summary>
        /// The quickgrid group id is invalid.
        /// </summary>
        DB_ERR_QUICKGRID_INVALIDGROUPID = 50727,

        /// <summary>
        /// The quickgrid control id is invalid.
        /// </summary>
        DB_ERR_QUICKGRID_INVALIDCONTROLID = 50728,

        /// <summary>
        /// An error occurred while clearing Quickgrid definitions.
        /// </summary>
        Error50745 = 50745,

        /// <summary>
        /// A linktype has already been defined with the specified systemName.  System names must be unique.
        /// </summary>
        DB_ERR_DUPLICATE_SYSTEMNAME = 50800,

        /// <summary>
        /// A linktype has already been defined with the specified name.  Link type names must be unique.
        /// </summary>
        DB_ERR_DUPLICATE_NAME = 50801,

        /// <summary>
        /// Attempted to delete a link type that has been activated on one or more projects.
        /// </summary>
        DB_ERR_ACTIVE_LINKTYPE = 50802,

        /// <summary>
        /// A link type with the given ID could not be located.
        /// </summary>
        DB_ERR_INVALID_LINKTYPE = 50803,

        /// <summary>
        /// A project link type with the given ID could not be located for this link type.
        /// </summary>
        DB_ERR_INVALID_PROJECTLINKTYPE = 50804,

        /// <summary>
        /// A project with the given ID could not be located.
        /// </summary>
        DB_ERR_INVALID_LEFTPROJECT = 50805,

        /// <summary>
        /// A project with the given ID could not be located.
        /// </summary>
        DB_ERR_INVALID_RIGHTPROJECT = 50806,

        /// <summary>
        /// Attempted to insert a duplicate of an existing link.  Duplicate links are not allowed.
        /// </summary>
        DB_ERR_DUPLICATE_LINK = 50807,

        /// <summary>
        /// indicates a category wasn't found for a given id
        /// </summary>
        DB_ERR_CATEGORY_NOT_DEFINED = 50850,

        /// <summary>
        /// error invalid deliverable version number
        /// </summary>
        DB_ERR_DELIVERABLE_INVALID_VERSION_NUMBER = 50900,

        /// <summary>
        /// The content source is not in the Content Sources table.
        /// </summary>
        DB_ERR_INVALID_CONTENT_SOURCE_ID = 50901,

        /// <summary>
        /// The document type is not in the Document Types table.
        /// </summary>
        DB_ERR_INVALID_DOCUMENT_TYPE_ID = 50902,

        /// <summary>
        /// Indicates that the requestor doesn't have rights to take ownership of this web object.
        /// </summary>
        DB_ERR_REQUESTOR_DOES_NOT_OWN_DOCUMENT = 50903,

        /// <summary>
        /// error indicating that the specified reference table could not be found
        /// </summary>
        DB_ERR_INVALID_REFERENCE_TABLE_ID = 50950,

        /// <summary>
        /// error indicating that the specified reference table's system name is already in use by another reference table
        /// </summary>
        DB_ERR_DUPLICATE_REFERENCE_TABLE_SYSTEM_NAME = 50951,

        /// <summary>
        /// error indicating that the specified reference table's display name is already in use by another reference table
        /// </summary>
        DB_ERR_DUPLICATE_REFERENCE_TABLE_DISPLAY_NAME = 50952,

        /// <summary>
        /// error indicating that the specified reference table's column's system name is already in use by another reference table 
        /// in the specified reference table
        /// </summary>
        DB_ERR_DUPLICATE_REFERENCE_TABLE_COLUMN_SYSTEM_NAME = 50953,

        /// <summary>
        /// error indicating that the specified reference table's column's display name is already in use by another reference table 
        /// in the specified reference table
        /// </summary>
        DB_ERR_DUPLICATE_REFERENCE_TABLE_COLUMN_DISPLAY_NAME = 50954,

        /// <summary>
        /// error indicating that the maximum number of string columns has been exceeded for a new or existing reference table
        /// </summary>
        DB_ERR_EXCEEDED_MAXIMUM_NUMBER_OF_REFERENCE_TABLE_STRING_COLUMNS = 50955,

        /// <summary>
        /// error indicating that the maximum number of number columns has been exceeded for a new or existing reference table
        /// </summary>
        DB_ERR_EXCEEDED_MAXIMUM_NUMBER_OF_REFERENCE_TABLE_NUMBER_COLUMNS = 50956,

        /// <summary>
        /// error indicating that the maximum number of date columns has been exceeded for a new or existing reference table
        /// </summary>
        DB_ERR_EXCEEDED_MAXIMUM_NUMBER_OF_REFERENCE_TABLE_DATE_COLUMNS = 50957,

        /// <summary>
        /// error indicating that the specified systemName is already in use
        /// </summary>
        DB_ERR_WORKFLOW_DUPLICATESYSTEMNAME = 50576,

        /// <summary>
        /// error indicating that the item en question is already in use
        /// </summary>
        DB_ERR_WORKFLOW_INUSE = 50580,

        /// <summary>
        /// error indicating that the specified function systemName is already in use
        /// </summary>
        DB_ERR_FUNCTION_DUPLICATESYSTEMNAME = 50977,

        /// <summary>
        /// error no workflow instance running
        /// </summary>
        DB_ERR_WORKFLOW_NOT_RUNNING = 50587,

        /// <summary>
        /// invalid security list for user security
        /// </summary>
        DB_ERR_SECURITY_INVALID_SECURITYLISTID_USER = 51205,

        /// <summary>
        /// invalid security list for project security
        /// </summary>
        DB_ERR_SECURITY_INVALID_SECURITYLISTID_PROJECT = 51204,

        /// <summary>
        /// invalid security list for pool security
        /// </summary>
        DB_ERR_SECURITY_INVALID_SECURITYLISTID_POOL = 51206,

        /// <summary>
        /// Indicates that this module is not using the same language name for every security level within the same level; e.g.
        /// Attempted to add a level001 security profile with different names for the same security level (i.e. Module=users,
        /// Level=level001, Language 1=English "Effective access to this user.", Language 2=Spanish "La description de nivel.")
        /// </summary>
        DB_ERR_SECURITY_INVALID_DIFFERENTLEVELNAMESFORSAMELEVEL = 51200,        

        /// <summary>
        /// unknown error
        /// </summary>
        Unknown = 0xFFFF
        #endregion

    }
}
