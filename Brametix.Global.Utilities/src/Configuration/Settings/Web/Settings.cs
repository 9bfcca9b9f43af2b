using System;
using System.Collections.Concurrent;
using System.Configuration;

using Brametix.Global.Factories.Generic;

namespace Brametix.Global.Utilities.Configuration.Settings.Web
{
    /// <summary>
    /// The product settings. A value is looked up in this order: values already read,
    /// the Elvabex parameters of the configured <see cref="ISettingsDal"/>, the appSettings.
    /// Text from appSettings that reads as an int or a bool is returned as that type.
    /// </summary>
    public sealed class Settings
    {
        private static readonly Settings _current = new Settings();
        private readonly ConcurrentDictionary<string, object> _cache = new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static Settings Current
        {
            get { return _current; }
        }

        /// <summary>
        /// Gets a setting; null when no source has it.
        /// </summary>
        public dynamic this[string name]
        {
            get
            {
                object value;
                if (_cache.TryGetValue(name, out value))
                    return value;

                string tableName;
                ISettingsDal dal = Factory.GetInstance<ISettingsDal>(typeof(ISettingsDal).FullName, false, null);
                if (dal == null || !dal.GetElvabexParameter(name, out value, out tableName))
                {
                    value = Parse(ConfigurationManager.AppSettings[name]);
                }

                if (value != null)
                    _cache[name] = value;
                return value;
            }
        }

        private static object Parse(string text)
        {
            int number;
            bool flag;
            if (text == null)
                return null;
            if (Int32.TryParse(text, out number))
                return number;
            if (Boolean.TryParse(text, out flag))
                return flag;
            return text;
        }
    }
}
