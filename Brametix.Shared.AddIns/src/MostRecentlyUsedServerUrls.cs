/*
 * Keeps an ordered list of up to five server URLs, most recent first, stored as a small XML string
 * in the application settings. The constructor loads the list and Add reorders or inserts in
 * memory; nothing is written back until Save is called.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brametix.Shared.AddIns.Properties;

namespace Brametix.Shared.AddIns
{
    public sealed class MostRecentlyUsedServerUrls
    {
        public const int MaxMruListLength = 5;

        private List<Uri> _urls;

        public MostRecentlyUsedServerUrls()
        {
            Load();
        }

        public IList<Uri> GetUrls()
        {
            return _urls.AsReadOnly();
        }

        public void Add(Uri url)
        {
            // Uri's == compares by value, so an equal URL moves to the front, and one already at
            // index 0 stays where it is. A new URL evicts the oldest entry when five are already
            // held.
            int index = _urls.FindIndex(u => u == url);
            if (index > 0)
            {
                _urls.RemoveAt(index);
                _urls.Insert(0, url);
            }
            else if (index == -1)
            {
                if (_urls.Count >= MaxMruListLength)
                {
                    _urls.RemoveAt(_urls.Count - 1);
                }

                _urls.Insert(0, url);
            }
        }

        public void Save()
        {
            XElement setting = XElement.Parse("<mruServerUrls/>");
            _urls.ForEach(u => setting.Add(new XElement("url", u.AbsoluteUri)));

            Settings.Default.MostRecentlyUsedServerUrls = setting.ToString(SaveOptions.DisableFormatting);
            Settings.Default.Save();
        }

        private void Load()
        {
            _urls = new List<Uri>();

            string setting = Settings.Default.MostRecentlyUsedServerUrls;
            if (!string.IsNullOrEmpty(setting))
            {
                XElement mru = XElement.Parse(setting);
                foreach (XElement url in mru.Descendants("url"))
                {
                    _urls.Add(new Uri((string)url));
                }
            }
        }
    }
}
