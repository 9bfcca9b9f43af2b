/*
 * Keeps one thread-safe, process-wide map from string key to object, shared through Current; Add
 * stores or replaces a value, and TryGet and Get read it back as the requested type.
 */
using System.Collections.Concurrent;

namespace Brametix.Global.Utilities.Configuration.Cache
{
    /// <summary>
    /// Process-wide store of values computed once.
    /// </summary>
    public sealed class RuntimeCache
    {
        private static readonly RuntimeCache _current = new RuntimeCache();
        private readonly ConcurrentDictionary<string, object> _items = new ConcurrentDictionary<string, object>();

        public static RuntimeCache Current
        {
            get { return _current; }
        }

        public bool TryGet<T>(string key, out T value)
        {
            object item;
            // A null or differently typed value counts as missing: a stored string read as int
            // gives false and 0.
            if (_items.TryGetValue(key, out item) && item is T)
            {
                value = (T)item;
                return true;
            }
            value = default(T);
            return false;
        }

        public T Get<T>(string key)
        {
            T value;
            TryGet(key, out value);
            return value;
        }

        public void Add(string key, object value)
        {
            _items[key] = value;
        }
    }
}
