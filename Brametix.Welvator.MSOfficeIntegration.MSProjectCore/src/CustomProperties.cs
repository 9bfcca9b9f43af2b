using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Helper class for setting and getting custom document properties from the MS Project document.
    /// </summary>
    internal class CustomProperties
    {
        #region Private Member Variables

        /// <summary>
        /// Cache of custom property values as strings keyed by name; it is filled only by
        /// PopulateCustomDocumentPropertyCache, and while it holds entries, Exists and the getters
        /// answer from it instead of reading the document.
        /// </summary>
        private Dictionary<string, object> _customDocumentPropertyCache;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomProperties"/> class.
        /// </summary>
        public CustomProperties()
        {
            _customDocumentPropertyCache = new Dictionary<string, object>();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the custom property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        public void SetCustomProperty(string propertyName, string propertyValue)
        {
            // Any write empties the cache so later reads go back to the document rather than
            // returning a value from before this change.
            _customDocumentPropertyCache.Clear();

            Project project = Globals.Application.ActiveProject;

            DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;

            // Exists must run after the cache is cleared, otherwise it would answer from the stale
            // cache and could call Add for a property that is already there.
            if (!Exists(propertyName))
            {
                // New properties are created as text and not linked to document content.
                customDocumentProperties.Add(propertyName, false, MsoDocProperties.msoPropertyTypeString, propertyValue, Type.Missing);
            }
            else
            {
                DocumentProperty custProperty = customDocumentProperties[propertyName];
                custProperty.Value = propertyValue;
            }
        }

        /// <summary>
        /// Sets the custom property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        public void SetCustomProperty(string propertyName, int propertyValue)
        {
            _customDocumentPropertyCache.Clear();

            Project project = Globals.Application.ActiveProject;

            DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;

            if (!Exists(propertyName))
            {
                // New properties are created as numbers, so an uncached read goes through the int
                // cast.
                customDocumentProperties.Add(propertyName, false, MsoDocProperties.msoPropertyTypeNumber, propertyValue, Type.Missing);
            }
            else
            {
                DocumentProperty custProperty = customDocumentProperties[propertyName];
                custProperty.Value = propertyValue;
            }
        }

        /// <summary>
        /// Gets the integer custom property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public int GetIntegerCustomProperty(string propertyName)
        {
            int retInt;
            // A non-empty cache is treated as complete: a name missing from it returns -1 without
            // the document being checked.
            if (_customDocumentPropertyCache.Count > 0)
            {
                if (_customDocumentPropertyCache.ContainsKey(propertyName))
                {
                    // Cached values are stored as strings, so a numeric property is parsed back
                    // here; text that does not parse gives -1, the same as a missing property.
                    if (int.TryParse((string)_customDocumentPropertyCache[propertyName], out retInt))
                    {
                        return retInt;
                    }

                    return -1;
                }

                return -1;
            }

            Project project = Globals.Application.ActiveProject;

            if (Exists(propertyName))
            {
                DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;
                DocumentProperty customDocumentProperty = customDocumentProperties[propertyName];
                // The uncached path casts the stored value directly, so a property that was stored
                // as text will not convert here.
                return (int)customDocumentProperty.Value;
            }

            return -1;
        }

        public string GetStringCustomProperty(string propertyName)
        {
            if (_customDocumentPropertyCache.Count > 0)
            {
                if (_customDocumentPropertyCache.ContainsKey(propertyName))
                {
                    return ((string)_customDocumentPropertyCache[propertyName]);
                }
                
                // A name missing from a populated cache is reported as empty, just like a property
                // that does not exist.
                return string.Empty;
            }

            Project project = Globals.Application.ActiveProject;

            if (Exists(propertyName))
            {
                DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;
                DocumentProperty customDocumentProperty = customDocumentProperties[propertyName];
                return (string)customDocumentProperty.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Removes the custom property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public void RemoveCustomProperty(string propertyName)
        {
            _customDocumentPropertyCache.Clear();

            Project project = Globals.Application.ActiveProject;

            if (Exists(propertyName))
            {
                DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;
                DocumentProperty customDocumentProperty = customDocumentProperties[propertyName];
                customDocumentProperty.Delete();
            }
        }

        /// <summary>
        /// Determines whether [is custom property exists] [the specified property name].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        ///   <c>true</c> if exists; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(string propertyName)
        {
            // With the cache populated, the lookup uses the dictionary's default comparer, which
            // matches case exactly, while the document scan below ignores case.
            if (_customDocumentPropertyCache.Count > 0)
            {
                return _customDocumentPropertyCache.ContainsKey(propertyName);
            }

            // Return value
            bool ret = false;

            Project project = Globals.Application.ActiveProject;

            // Check pointer in the case that the app has closed.
            if (project != null)
            {
                DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;

                // Enumerate the custom document properties.
                foreach (DocumentProperty customDocumentProperty in customDocumentProperties)
                {
                    // Get the document property name.
                    if (customDocumentProperty.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase))
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Populates the custom document property cache.
        /// </summary>
        internal void PopulateCustomDocumentPropertyCache()
        {
            // Rebuilding starts from an empty cache so properties deleted from the document do not
            // linger.
            ClearCustomDocumentPropertyCache();

            Project project = Globals.Application.ActiveProject;
            DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;

            // Enumerate the custom document properties.
            foreach (DocumentProperty customDocumentProperty in customDocumentProperties)
            {
                // Populate the custom property cache
                try
                {
                    // Every value is stored through ToString, which is why the integer getter
                    // parses the cached entry.
                    _customDocumentPropertyCache.Add(customDocumentProperty.Name, customDocumentProperty.Value.ToString());
                }
                catch { } // Eat any type conversion errors.
            }
        }

        internal void ClearCustomDocumentPropertyCache()
        {
            _customDocumentPropertyCache.Clear();
        }
        #endregion
    }
}
