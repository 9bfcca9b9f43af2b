namespace Brametix.Global.Utilities.Calc.Domain
{
    /// <summary>
    /// The value type.
    /// </summary>
    public enum ValueType
    {
        /// <summary>
        /// Integer.
        /// </summary>
        Integer,

        /// <summary>
        /// String.
        /// </summary>
        String,

        /// <summary>
        /// DateTime.
        /// </summary>
        DateTime,

        /// <summary>
        /// Double.
        /// </summary>
        Float,

        /// <summary>
        /// Boolean.
        /// </summary>
        Boolean
    }
}
