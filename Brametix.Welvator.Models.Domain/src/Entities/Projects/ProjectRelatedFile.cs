/*
 * Describes a file attached to a project: project and file IDs, name, description, update time,
 * and optional image type, group, uploader and migrated-from file ID.
 */
using System;
using Brametix.Global.Models.Domain;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    public class ProjectRelatedFile
    {
        #region Properties

        public int ProjectId { get; set; }

        public int RelatedFileId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Non-nullable, so an unset record holds DateTime.MinValue.
        /// </summary>
        public DateTime UpdatedDate { get; set; }

        public int? ImageTypeId { get; set; }

        public int? GroupId { get; set; }

        public int? UploaderId { get; set; }

        public int? MigratedFromRelatedFileId { get; set; }

        #endregion
    }
}
