using System;
using System.Reflection;

using Brametix.Global.Factories.Generic;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Global.Utilities.Resources
{
    /// <summary>
    /// Localized texts from the resource provider configured in the factory under the key
    /// "Brametix.Global.Models.Domain.Interfaces.Resources.IResourceProvider". Without a provider,
    /// or when it has no text, the key itself is returned.
    /// </summary>
    public static class ResourceUtils
    {
        public const string ResourceProviderKey = "Brametix.Global.Models.Domain.Interfaces.Resources.IResourceProvider";

        /// <summary>
        /// Gets the resource string with the key.
        /// </summary>
        public static string GetResource(string key)
        {
            return Lookup("GetResourceString", key) ?? key;
        }

        /// <summary>
        /// Gets the error message of the error code (resource key "Error{code}").
        /// </summary>
        public static string GetResource(int code)
        {
            string key = "Error" + code;
            return Lookup("GetErrorString", key) ?? key;
        }

        /// <summary>
        /// Gets the error message string with the key, or null.
        /// </summary>
        internal static string GetErrorString(string key)
        {
            return Lookup("GetErrorString", key);
        }

        /// <summary>
        /// The value as text; null and DBNull give an empty string.
        /// </summary>
        public static string SafeString(object value)
        {
            return (value == null || value == DBNull.Value) ? String.Empty : value.ToString();
        }

        private static string Lookup(string methodName, string key)
        {
            IUnknown provider = Factory.GetInstance<IUnknown>(ResourceProviderKey, false, null);
            if (provider == null)
                return null;

            Type contract = provider.GetType().GetInterface("IResourceProvider");
            MethodInfo method = (contract ?? provider.GetType()).GetMethod(methodName, new[] { typeof(string) });
            string text = method == null ? null : (string)method.Invoke(provider, new object[] { key });
            return String.IsNullOrEmpty(text) ? null : text;
        }
    }
}
