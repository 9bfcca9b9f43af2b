namespace fastJSON
{
    internal static class Reflection
    {
        /// <summary>
        /// Reads a member of an object.
        /// </summary>
        internal delegate object GenericGetter(object obj);
    }
}
