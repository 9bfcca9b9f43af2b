using System;
using System.Collections.Generic;
using System.Reflection;

using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// This class provides methods for manipulating the ProjectMetadataType enumeration
    /// and defines the value of the metric group id. 
    /// </summary>
    public static class ProjectMetadata
    {
        /// <summary>
        /// Metrics group id used to distinguish these metric categories.
        /// </summary>
        public const int MetricGroupId = -100;

        /// <summary>
        /// Gets the ProjectMetadataType by its system name.
        /// </summary>
        /// <param name="systemName">Wanted ProjectMetadataType system name.</param>
        /// <returns>
        /// Corresponding ProjectMetadataType; otherwise null if it does not exist.
        /// </returns>
        public static ProjectMetadataType? GetMetadataType(string systemName)
        {
            // GetFields with no arguments returns the public static fields, that is, the enum
            // members; only members marked with MetadataTypeAttribute are considered.
            foreach (FieldInfo field in typeof(ProjectMetadataType).GetFields())
            {
                if (!field.IsDefined(typeof(MetadataTypeAttribute), false))
                {
                    continue;
                }

                // The argument is ignored for static fields; any value would serve.
                var type = (ProjectMetadataType)field.GetValue(ProjectMetadataType.None);
                var typeElement = MetadataTypeAttribute.GetAttribute(type);

                // The match is exact and case-sensitive, and the first matching member wins if two
                // share a system name.
                if (systemName == typeElement.SystemName)
                {
                    return (type);
                }
            }

            // Null is returned for an unknown or null system name instead of throwing.
            return (null);
        }

        /// <summary>
        /// Gets an array of all defined ProjectMetadataType defined in the enumeration.
        /// </summary>
        /// <returns>
        /// Array of all defined ProjectMetadataType.
        /// </returns>
        public static ProjectMetadataType[] GetMetadataTypes()
        {
            // Members come back in declaration order, unmarked members left out.
            var types = new List<ProjectMetadataType>();

            foreach (FieldInfo field in typeof(ProjectMetadataType).GetFields())
            {
                if (!field.IsDefined(typeof(MetadataTypeAttribute), false))
                {
                    continue;
                }

                var type = (ProjectMetadataType)field.GetValue(ProjectMetadataType.None);
                types.Add(type);
            }

            return (types.ToArray());
        }
    }
}
