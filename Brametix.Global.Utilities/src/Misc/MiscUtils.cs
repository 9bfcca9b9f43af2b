using System;

namespace Brametix.Global.Utilities.Misc
{
    public static class MiscUtils
    {
        /// <summary>
        /// True when T is a Nullable&lt;&gt; type such as int?.
        /// </summary>
        public static bool IsNullableType<T>()
        {
            Type type = typeof(T);
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
