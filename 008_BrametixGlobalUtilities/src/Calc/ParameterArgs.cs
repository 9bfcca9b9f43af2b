using System;

namespace Brametix.Global.Utilities.Calc
{
    /// <summary>
    /// The context of a parameter: the value the handler sets.
    /// </summary>
    public class ParameterArgs : EventArgs
    {
        private object _result;

        public object Result
        {
            get { return _result; }
            set
            {
                _result = value;
                HasResult = true;
            }
        }

        public bool HasResult { get; set; }
    }
}
