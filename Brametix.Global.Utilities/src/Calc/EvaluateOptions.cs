namespace Brametix.Global.Utilities.Calc
{
    /// <summary>
    /// Represents the options of evaluating.
    /// </summary>
    [System.Flags]
    public enum EvaluateOptions
    {
        /// <summary>
        /// No option.
        /// </summary>
        None = 1,
        /// <summary>
        /// Engines ignore cases of expression append sensitive.
        /// </summary>
        IgnoreCase = 2,
        /// <summary>
        /// Engines don't cache the expressions if appended.
        /// </summary>
        NoCache = 4,
        /// <summary>
        /// Engines repeat the evaluation of parameter name recursively.
        /// </summary>
        IterateParameters = 8,
        /// <summary>
        /// Engines round the values which have many decimal places away from zero, otherwise engines round 
        /// values to the nearest even value and marginal values are always rounded to the nearest even 
        /// value(default). The value of options is 16.
        /// </summary>
        RoundAwayFromZero = 16,
    }
}
