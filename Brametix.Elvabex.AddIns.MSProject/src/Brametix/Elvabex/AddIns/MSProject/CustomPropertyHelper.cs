using System;

using MSProj = Microsoft.Office.Interop.MSProject;
using Office = Microsoft.Office.Core;

namespace Brametix.Elvabex.AddIns.MSProject
{
	/// <summary>
	/// Wrapper class for document custom properties.
	/// </summary>
	internal static class CustomPropertyHelper
	{
		/// <summary>
		/// Sets an existing custom string property or creates a new one.
		/// </summary>
		/// <param name="propertyName">The name for the custom document property.</param>
		/// <param name="propertyValue">The value to be assigned to the custom document property.</param>
		internal static void SetCustomProperty(string propertyName, string propertyValue)
		{
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// get the collection of custom document properties
			Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

			// Exists always scans the live collection here, because this helper has no cache.
			if (!Exists(propertyName))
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
		internal static void SetCustomProperty(string propertyName, int propertyValue)
		{
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// get the collection of custom document properties
			Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

			if (!Exists(propertyName))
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
		internal static int GetIntegerCustomProperty(string propertyName)
		{
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// The value is returned through dynamic conversion, so a property that is not stored
			// as a number fails at run time instead of returning -1.
			if (Exists(propertyName))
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
		internal static string GetStringCustomProperty(string propertyName)
		{
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// The value is converted to string dynamically, so a number-typed property stored
			// under this name fails at run time.
			if (Exists(propertyName))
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
		internal static void RemoveCustomProperty(string propertyName)
		{
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			if (Exists(propertyName))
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
		internal static bool Exists(string propertyName)
		{
			// Unlike CustomProperties.Exists, this has no check for a missing active project, so
			// it throws when no project is open.
			MSProj.Project activeProject = Globals.ThisAddIn.Application.ActiveProject;

			// get the collection of custom document properties
			Office.DocumentProperties customDocumentPropertyCollection = activeProject.CustomDocumentProperties;

			bool returnValue = false;

			// this is kind of lame, but we need to iterate through the list to see if it's there..
			foreach (Office.DocumentProperty prop in customDocumentPropertyCollection)
			{
				// Names are matched ignoring case; the loop does not stop at the first match but
				// always walks the whole collection.
				if (prop.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase))
				{
					returnValue = true;
				}
			}

			return returnValue;
		}
	} // end class
} // end namespace
