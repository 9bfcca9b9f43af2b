/*
 * Serializable reply carrying conflict project pairs, a project and a nullable ProjectsChanged
 * flag that stays null until set; nothing is initialized, so the list starts out null.
 */
using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Brametix.Welvator.Models.Domain.Entities.Projects;

namespace Brametix.Welvator.Models.Domain.Entities.External
{
    [Serializable]
    public class ExternalResponse
    {
        public List<ConflictProjects> ConflictProjectPairs { get; set; }
        public Project Project { get; set; }
        public bool? ProjectsChanged { get; set; }
    }
}
