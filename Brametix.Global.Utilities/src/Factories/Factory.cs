using System;
using System.Collections.Generic;
using System.Configuration;

using Brametix.Global.Utilities.InversionOfControl;
using Brametix.Global.Utilities.Logging;

namespace Brametix.Global.Factories.Generic
{
    /// <summary>
    /// Creates the type configured for a key. The key is an appSettings name (by default the full
    /// name of the requested interface) whose value is an assembly-qualified type name.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Types used when the configuration names none for a key.
        /// </summary>
        private static readonly Dictionary<string, string> _defaults = new Dictionary<string, string>
        {
            { typeof(ILogger).FullName, typeof(Logger).AssemblyQualifiedName },
        };

        public static T GetInstance<T>()
        {
            return GetInstance<T>(typeof(T).FullName, true, null);
        }

        /// <summary>
        /// Returns a new instance of the type configured for the key, or the default instance when
        /// nothing is configured and throwOnError is false.
        /// </summary>
        public static T GetInstance<T>(string key, bool throwOnError, object defaultInstance)
        {
            string qualifiedName = String.IsNullOrEmpty(key) ? null : ConfigurationManager.AppSettings[key];
            if (String.IsNullOrEmpty(qualifiedName) && key != null)
            {
                _defaults.TryGetValue(key, out qualifiedName);
            }

            if (String.IsNullOrEmpty(qualifiedName))
            {
                if (throwOnError)
                    throw new ConfigurationErrorsException(String.Format("No type is configured for \"{0}\".", key));
                return (T)defaultInstance;
            }

            try
            {
                return AssemblyUtils.CreateInstance<T>(qualifiedName);
            }
            catch
            {
                if (throwOnError)
                    throw;
                return (T)defaultInstance;
            }
        }
    }
}
