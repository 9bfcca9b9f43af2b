namespace Brametix.Global.Utilities.Calc
{
    /// <summary>
    /// Represents a delegate which is connecting to the calculator to evaluate the specific function.
    /// </summary>
    /// <param name="name">The specified function's name.</param>
    /// <param name="args">The call context with parameters.</param>
    public delegate void EvaluateFunctionHandler(string name, FunctionArgs args);
}
