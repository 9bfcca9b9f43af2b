namespace Brametix.Global.Utilities.Calc.Domain
{
    /// <summary>
    /// The type of binary expression type.
    /// </summary>
    public enum BinaryExpressionType
    {
        /// <summary>
        /// Binary and: &.
        /// </summary>
        And,

        /// <summary>
        /// Binary or: |.
        /// </summary>
        Or,

        /// <summary>
        /// Binary not equal: !=.
        /// </summary>
        NotEqual,

        /// <summary>
        /// Binary less than or euqal to: <=.
        /// </summary>
        LesserOrEqual,

        /// <summary>
        /// Binary greater than or equal to: >=.
        /// </summary>
        GreaterOrEqual,

        /// <summary>
        /// Binary less than: <.
        /// </summary>
        Lesser,

        /// <summary>
        /// Binary greater than: >.
        /// </summary>
        Greater,

        /// <summary>
        /// Binary equal: =.
        /// </summary>
        Equal,

        /// <summary>
        /// Binary minus calculation: -.
        /// </summary>
        Minus,

        /// <summary>
        /// Binary plus calculation: +.
        /// </summary>
        Plus,

        /// <summary>
        /// Binary modulo calculation: %.
        /// </summary>
        Modulo,

        /// <summary>
        /// Binary divide: /.
        /// </summary>
        Div,

        /// <summary>
        /// Binary multiply: *.
        /// </summary>
        Times,

        /// <summary>
        /// Bitwise or.
        /// </summary>
        BitwiseOr,

        /// <summary>
        /// Bitwise and.
        /// </summary>
        BitwiseAnd,

        /// <summary>
        /// Bitwise exclusive or.
        /// </summary>
        BitwiseXOr,

        /// <summary>
        /// Left shift by specified time.
        /// </summary>
        LeftShift,

        /// <summary>
        /// Right shift by specififed time.
        /// </summary>
        RightShift,

        /// <summary>
        /// Unknown other tokens.
        /// </summary>
        Unknown
    }
}
