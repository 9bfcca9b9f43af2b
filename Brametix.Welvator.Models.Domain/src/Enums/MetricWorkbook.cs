/*
 * Two enums name the columns of a metric workbook, one for metric definition fields and one for
 * per-model settings. Each member carries a WorkbookDisplayValue with its header text. Neither
 * enum sets explicit values, so each number follows declaration order from zero.
 */
using Brametix.Global.Utilities.Enumerations;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Definition columns, SystemName zero through Delete twenty-four; moving or inserting a member
    /// renumbers every member after it.
    /// </summary>
    public enum MetricWorkbookColumnsEnum
    {
        /// <summary>
        /// Header text can differ from the member name, as with "System Name" here and "Metric ID"
        /// for MetricId.
        /// </summary>
        [WorkbookDisplayValue("System Name")]
        SystemName,

        [WorkbookDisplayValue("Display Name")]
        DisplayName,

        [WorkbookDisplayValue("Order")]
        Order,

        [WorkbookDisplayValue("Metric ID")]
        MetricId,

        [WorkbookDisplayValue("Description")]
        Description,
        
        [WorkbookDisplayValue("Category")]
        Category,
        
        [WorkbookDisplayValue("Data Type")]
        DataType,
        
        [WorkbookDisplayValue("Decimal Places")]
        DecimalPlaces,
        
        [WorkbookDisplayValue("List Values")]
        ListValues,
        
        [WorkbookDisplayValue("Is Currency")]
        IsCurrency,
        
        [WorkbookDisplayValue("Is Filter")]
        IsFilter,
        
        [WorkbookDisplayValue("Is Matrix")]
        IsMatrix,
        
        [WorkbookDisplayValue("Available to Reporting")]
        AvailableToReporting,
        
        [WorkbookDisplayValue("Available to Portfolio Optimizer")]
        AvailableToPortfolioOptimizer,
        
        [WorkbookDisplayValue("Available to Planning")]
        AvailableToPlanning,
        
        [WorkbookDisplayValue("Available to Resource Editor")]
        AvailableToResourceEditor,
        
        [WorkbookDisplayValue("Is Inherited")]
        IsInherited,
        
        [WorkbookDisplayValue("Is Calculated")]
        IsCalculated,
        
        [WorkbookDisplayValue("Calculated Expression")]
        CalculatedExpression,
        
        [WorkbookDisplayValue("Initialized From")]
        InitializedFrom,
        
        [WorkbookDisplayValue("Metric Query")]
        MetricQuery,
        
        [WorkbookDisplayValue("Office Format")]
        OfficeFormat,
        
        [WorkbookDisplayValue("Track History")]
        TrackHistory,
        
        [WorkbookDisplayValue("Active")]
        Active,
        
        [WorkbookDisplayValue("Delete")]
        Delete
    }

    /// <summary>
    /// Model columns, Associated zero through Required nine, numbered by position like the enum
    /// above.
    /// </summary>
    public enum MetricWorkbookModelColumnEnum
    {
        [WorkbookDisplayValue("Associated")]
        Associated,

        [WorkbookDisplayValue("Project Creation")]
        ProjectCreation,
        
        [WorkbookDisplayValue("Project Home")]
        ProjectHome,
        
        [WorkbookDisplayValue("Project Details")]
        ProjectDetails,
        
        [WorkbookDisplayValue("Project Metrics")]
        ProjectMetrics,
        
        [WorkbookDisplayValue("Status Report")]
        StatusReport,

        [WorkbookDisplayValue("Portfolio")]
        Portfolio,

        [WorkbookDisplayValue("Planning Favorite")]
        PlanningFavorite,

        [WorkbookDisplayValue("Milestone")]
        Milestone,

        [WorkbookDisplayValue("Required")]
        Required
    }
}
