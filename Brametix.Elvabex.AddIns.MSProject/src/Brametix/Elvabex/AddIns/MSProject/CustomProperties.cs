using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using MSProj = Microsoft.Office.Interop.MSProject;
using Office = Microsoft.Office.Core;

namespace Brametix.Elvabex.AddIns.MSProject
{
	/// <summary>
	/// Wrapper class for document custom properties.
	/// </summary>
	internal class CustomProperties
	{
		#region Private Members

		/// <summary>
		/// The cache maps property names to the string form of each value, filled by
		/// PopulateCustomDocumentPropertyCache and emptied by every write or delete.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "We don't own this object, but MS recommends that the else be handled in this fashion.")]
		private Dictionary<string, object> _customDocumentPropertyCache;

		#endregion Private Members

		#region Constructor

		public CustomProperties()
		{
			this._customDocumentPropertyCache = new Dictionary<string, object>();
		}

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// Sets an existing custom string property or creates a new one.
		/// </summary>
		/// <param name="propertyName">The name for the custom document property.</param>
		/// <param name="propertyValue">The value to be assigned to the custom document property.</param>
		public void SetCustomProperty(string propertyName, string propertyValue)
		{
			// clear the custom property cache so we can get the latest entries
			this._customDocumentPropertyCache.Clear();

			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// get the collection of custom document properties
			Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

			// The cache was just cleared, so Exists reads the live collection here and cannot act
			// on a stale entry.
			if (!this.Exists(propertyName))
			{
				customDocumentPropertyCollection.Add(propertyName, false/*LinkToContent*/, Office.MsoDocProperties.msoPropertyTypeString, propertyValue, Type.Missing);
			}
			else
			{
				// get the document property object
				Office.DocumentProperty documentProp = customDocumentPropertyCollection[propertyName];

				// set the document value
				documentProp.Value = propertyValue;
			}
		}
		
		/// <summary>
		/// Sets an existing custom integer property or creates a new one.
		/// </summary>
		/// <param name="propertyName">The name for the custom document property.</param>
		/// <param name="propertyValue">The value to be assigned to the custom document property.</param>
		public void SetCustomProperty(string propertyName, int propertyValue)
		{
			// clear the custom property cache so we can get the latest entries
			this._customDocumentPropertyCache.Clear();

			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// get the collection of custom document properties
			Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

			if (!this.Exists(propertyName))
			{
				customDocumentPropertyCollection.Add(propertyName, false/*LinkToContent*/, Office.MsoDocProperties.msoPropertyTypeNumber, propertyValue, Type.Missing);
			}
			else
			{
				// get the document property object
				Office.DocumentProperty documentProp = customDocumentPropertyCollection[propertyName];

				// set the document value
				documentProp.Value = propertyValue;
			}
		}

		/// <summary>
		/// Retrieves an existing custom integer property from the Project.
		/// </summary>
		/// <param name="propertyName">The name of the custom document property to retrieve.</param>
		/// <returns>An int representing the value or -1 if not found.</returns>
		public int GetIntegerCustomProperty(string propertyName)
		{
			int returnValue;

			// The cache counts as loaded only while it holds at least one entry; an empty cache
			// always falls through to the live document properties.
			if (this._customDocumentPropertyCache.Count > 0)
			{
				if (this._customDocumentPropertyCache.ContainsKey(propertyName))
				{
					// Cached values are stored as strings, so a number is parsed back here; a
					// cached value that does not parse as an integer yields -1 rather than an
					// exception.
					if (Int32.TryParse((string)this._customDocumentPropertyCache[propertyName], out returnValue))
					{
						return returnValue;
					}
					else
					{
						return -1;
					}
				}
				else
				{
					// While the cache is loaded, a name missing from it is reported as not found
					// without consulting the document.
					return -1;
				}
			}

			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// Exists may answer from the cache; this branch is reached only when the cache is
			// empty, so it checks the live properties.
			if (this.Exists(propertyName))
			{
				// get the collection of custom document properties
				Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

				// get the document property object
				Office.DocumentProperty documentProp = customDocumentPropertyCollection[propertyName];

				// return the integer value of the document property
				return documentProp.Value;
			}

			return -1;
		}

		/// <summary>
		/// Retrieves an existing custom string value property from the Project.
		/// </summary>
		/// <param name="propertyName">The name of the custom document property to retrieve.</param>
		/// <returns>A string representing the value.</returns>
		public string GetStringCustomProperty(string propertyName)
		{
			if (this._customDocumentPropertyCache.Count > 0)
			{
				if (this._customDocumentPropertyCache.ContainsKey(propertyName))
				{
					// Returns the cached string, which is the value's ToString form, so a numeric
					// property comes back as its text, for example 42 as "42".
					return (string)this._customDocumentPropertyCache[propertyName];
				}
				else
				{
					return string.Empty;
				}
			}

			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			if (this.Exists(propertyName))
			{
				// get the collection of custom document properties
				Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

				// get the document property object
				Office.DocumentProperty documentProp = customDocumentPropertyCollection[propertyName];

				// return the string value of the document property
				return documentProp.Value;
			}

			return string.Empty;
		}

		/// <summary>
		/// Removes an existing custom property.
		/// </summary>
		/// <param name="propertyName">The name of the custom document property to delete.</param>
		public void RemoveCustomProperty(string propertyName)
		{
			// clear the custom property cache so we can get the latest entries
			this._customDocumentPropertyCache.Clear();

			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			if (this.Exists(propertyName))
			{
				// get the collection of custom document properties
				Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

				// get the document property object
				Office.DocumentProperty documentProp = customDocumentPropertyCollection[propertyName];

				// delete the document property
				documentProp.Delete();
			}
		}

		/// <summary>
		/// Determines whether an existing custom property exists.
		/// </summary>
		/// <param name="propertyName">The name of the custom document property.</param>
		/// <returns>True if it does. False if not.</returns>
		public bool Exists(string propertyName)
		{
			// Cache lookups use the dictionary's default ordinal, case-sensitive comparison, while
			// the live search below ignores case, so "Id" and "ID" can give different answers
			// depending on whether the cache is loaded.
			if (this._customDocumentPropertyCache.Count > 0)
			{
				return this._customDocumentPropertyCache.ContainsKey(propertyName);
			}

			bool returnValue = false;
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// With no active project the property is reported as absent instead of failing.
			if (activeProject != null)
			{
				// get the collection of custom document properties
				Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

				// this is kind of lame, but we need to iterate through the list to see if it's there..
				foreach (Office.DocumentProperty prop in customDocumentPropertyCollection)
				{
					if (prop.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase))
					{
						returnValue = true;
						break;
					}
				}
			}
			return returnValue;
		}

		#endregion Public Methods

		#region Internal Methods

		/// <summary>
		/// Clears first so that entries from an earlier project cannot remain beside the current
		/// ones.
		/// </summary>
		internal void PopulateCustomDocumentPropertyCache()
		{
			this.ClearCustomDocumentPropertyCache();
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;
			// get the collection of custom document properties
			Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

			foreach (Office.DocumentProperty prop in customDocumentPropertyCollection)
			{
				try
				{
					// A property whose value is null throws on ToString and is skipped; Add also
					// throws on a name that is already present, so only the first such name is
					// kept.
					this._customDocumentPropertyCache.Add(prop.Name, prop.Value.ToString());
				}
				catch
				{
					// this value may not be supported in our cache so ignore it
				}
			}
		}

		internal void ClearCustomDocumentPropertyCache()
		{
			this._customDocumentPropertyCache.Clear();
		}

		#endregion Internal Methods
	} // end class
} // end namespace
