namespace Brametix.Global.Utilities.Calc.Domain
{
    /// <summary>
    /// The type of unary expression type.
    /// </summary>
    public enum UnaryExpressionType
    {
        /// <summary>
        /// Unary logical not !.
        /// </summary>
        Not,

        /// <summary>
        /// Unary negate -.
        /// </summary>
        Negate,

        /// <summary>
        /// Unary bitwise not ~.
        /// </summary>
        BitwiseNot
    }
}
