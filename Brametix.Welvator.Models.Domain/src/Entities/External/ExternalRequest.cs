/*
 * Serializable carrier of an ExternalAction and the data it may act on: conflict projects, project
 * IDs, a project and an optional scenario ID. All members are auto-properties without defaults, so
 * the lists start out null.
 */
using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Enums.External;

namespace Brametix.Welvator.Models.Domain.Entities.External
{
    [Serializable]
    public class ExternalRequest
    {
        public ExternalAction Action { get; set; }
        public List<ConflictProject> ConflictProjects { get; set; }
        public List<int> ProjectIDs { get; set; }
        public Project Project { get; set; }
        public int? ScenarioID { get; set; }
    }
}
