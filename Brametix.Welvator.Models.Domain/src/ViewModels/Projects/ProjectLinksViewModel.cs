/*
 * Pairs one ProjectLink with the dependency types offered for it, both as serializable get/set
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Projects;

namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    [Serializable]
    [DataContract]
    public class ProjectLinksViewModel : EntityBase
    {
        #region Private fields

        private ProjectLink _projectLink;

        /// <summary>
        /// No constructor assigns these fields, so both properties read null until a caller sets
        /// them.
        /// </summary>
        private IEnumerable<ProjectLinkDependencyType> _dependencyList;

        #endregion
        
        [DataMember]
        public ProjectLink ProjectLink
        {
            get { return _projectLink; }
            set { _projectLink = value; }
        }
        [DataMember]
        public IEnumerable<ProjectLinkDependencyType> DependencyList
        {
            get { return _dependencyList; }
            set { _dependencyList = value; }
        }
    }
}
