namespace Brametix.Global.Utilities.Calc
{
    /// <summary>
    /// Represents the delegate which is connecting to the calculator to evaluate the parameter.
    /// </summary>
    /// <param name="name">The specified paramter's name.</param>
    /// <param name="args">The call context with parameters.</param>
    public delegate void EvaluateParameterHandler(string name, ParameterArgs args);
}
