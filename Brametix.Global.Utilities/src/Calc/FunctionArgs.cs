using System;

namespace Brametix.Global.Utilities.Calc
{
    /// <summary>
    /// The call context of a function, handed to an EvaluateFunctionHandler.
    /// </summary>
    public class FunctionArgs : EventArgs
    {
    }
}
