using System;
using System.Collections.Generic;

namespace Brametix.Global.Utilities.Strings
{
    /// <summary>
    /// Compares strings without their leading and trailing white space, ignoring case.
    /// </summary>
    public sealed class TrimmedStringComparer : IEqualityComparer<string>
    {
        public bool Equals(string x, string y)
        {
            return String.Equals(x == null ? null : x.Trim(), y == null ? null : y.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(string obj)
        {
            return obj == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Trim());
        }
    }
}
