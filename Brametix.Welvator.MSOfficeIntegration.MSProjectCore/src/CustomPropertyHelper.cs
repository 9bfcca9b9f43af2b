/*
 * Reads, writes, checks and deletes named custom document properties on whichever project is
 * active in the MS Project application at call time. Nothing is cached: each method fetches
 * Globals.Application.ActiveProject again. The setters, getters and remover all call Exists first,
 * so every operation starts with a full scan of the project's custom properties.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    internal static class CustomPropertyHelper
    {

        internal static void SetCustomProperty(string propertyName, string propertyValue)
        {
            Project project = Globals.Application.ActiveProject;

            DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;

            // A missing name is created as an Office string property; an existing one has its
            // Value replaced in place.
            if (!Exists(propertyName))
            {
                customDocumentProperties.Add(propertyName, false, MsoDocProperties.msoPropertyTypeString, propertyValue, Type.Missing);
            }
            else
            {
                DocumentProperty custProperty = customDocumentProperties[propertyName];
                custProperty.Value = propertyValue;
            }
        }

        internal static void SetCustomProperty(string propertyName, int propertyValue)
        {
            Project project = Globals.Application.ActiveProject;

            DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;

            if (!Exists(propertyName))
            {
                // Same add-or-update pattern as the string overload, except that a new property is
                // created with the Office number type.
                customDocumentProperties.Add(propertyName, false, MsoDocProperties.msoPropertyTypeNumber, propertyValue, Type.Missing);
            }
            else
            {
                DocumentProperty custProperty = customDocumentProperties[propertyName];
                custProperty.Value = propertyValue;
            }
        }

        internal static int GetIntegerCustomProperty(string propertyName)
        {
            Project project = Globals.Application.ActiveProject;

            if (Exists(propertyName))
            {
                DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;
                DocumentProperty customDocumentProperty = customDocumentProperties[propertyName];
                return (int)customDocumentProperty.Value;
            }

            // Returns -1 when the name is not found, so callers see a stored value of -1 and an
            // absent property the same way.
            return -1;
        }

        internal static string GetStringCustomProperty(string propertyName)
        {
            Project project = Globals.Application.ActiveProject;

            if (Exists(propertyName))
            {
                DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;
                DocumentProperty customDocumentProperty = customDocumentProperties[propertyName];
                // The value is cast, not converted, to string; an empty string is returned when
                // the property is missing.
                return (string)customDocumentProperty.Value;
            }

            return string.Empty;
        }

        internal static void RemoveCustomProperty(string propertyName)
        {
            Project project = Globals.Application.ActiveProject;

            // The property is deleted only after Exists finds the name, so removing an absent
            // property does nothing.
            if (Exists(propertyName))
            {
                DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;
                DocumentProperty customDocumentProperty = customDocumentProperties[propertyName];
                customDocumentProperty.Delete();
            }
        }

        /// <summary>
        /// Names are matched ordinally and case-insensitively, so "Status" and "STATUS" count as
        /// the same property.
        /// </summary>
        internal static bool Exists(string propertyName)
        {
            Project project = Globals.Application.ActiveProject;
            DocumentProperties customDocumentProperties = (DocumentProperties)project.CustomDocumentProperties;

            // Enumerate the custom document properties.
            bool ret = false;
            // The loop has no early exit: it visits every property even after a match, and ret
            // stays true once set.
            foreach (DocumentProperty customDocumentProperty in customDocumentProperties)
            {
                // Get the document property name.
                if (customDocumentProperty.Name.Equals(propertyName, System.StringComparison.OrdinalIgnoreCase))
                {
                    ret = true;
                }
            }
            return ret;
        }
    }
}
