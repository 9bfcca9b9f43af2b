using System;

namespace Brametix.Global.Utilities.Calc
{
    /// <summary>
    /// The call context of a function: its evaluated parameters and the result the handler sets.
    /// </summary>
    public class FunctionArgs : EventArgs
    {
        private object _result;

        public object[] Parameters { get; set; }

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
