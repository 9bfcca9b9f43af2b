/*
 * Plain holder of project page settings. It has no logic and no serialization attributes, and
 * unlike the entities around it, it does not derive from EntityBase.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Layouts;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    public class ProjectPageData
    {
        #region Public Properties

        public string ProjectName { get; set; }

        public int ProjectID { get; set; }

        public string ProcessModelName { get; set; }

        public string ClassName { get; set; }

        public string IconSet { get; set; }

        /// <summary>
        /// HiddenTabs, RenamedTabs and Layouts have no initializers, so they start out null and
        /// must be assigned before items are added.
        /// </summary>
        public List<string> HiddenTabs { get; set; }

        public Dictionary<string, string> RenamedTabs { get; set; }

        public List<Layout> Layouts { get; set; }

        public int ProcessType { get; set; }

        public int Permissions { get; set; }

        public bool ProjectClosed { get; set; }

        #endregion Public Properties
    }
}
