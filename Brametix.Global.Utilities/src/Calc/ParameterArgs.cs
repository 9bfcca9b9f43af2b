using System;

namespace Brametix.Global.Utilities.Calc
{
    /// <summary>
    /// The context of a parameter, handed to an EvaluateParameterHandler.
    /// </summary>
    public class ParameterArgs : EventArgs
    {
    }
}
