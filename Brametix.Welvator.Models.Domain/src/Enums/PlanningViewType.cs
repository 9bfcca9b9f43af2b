namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Composite has the value 3 and is the only member without a summary.
    /// </summary>
    public enum PlanningViewType
    {
        /// <summary>
        ///	Canvas 
        /// </summary>
        Canvas = 0,

        /// <summary>
        /// Grid
        /// </summary>
        Grid = 1,

        /// <summary>
        /// GraphicalProjectPlanGantt 
        /// </summary>
        Gantt = 2,

        Composite =3
    }
}
