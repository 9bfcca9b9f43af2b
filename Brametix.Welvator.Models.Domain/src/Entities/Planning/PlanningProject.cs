/*
 * Project node for planning views that adds project data to PlanningNode. Name and ParentID have
 * no storage of their own: they read and write the base Title and ParentNodeID, so setting Name
 * also changes Title and setting ParentID changes ParentNodeID. The other properties are plain
 * wrappers over private fields.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using System;
    using System.Collections.Generic;

    using Brametix.Welvator.Models.Domain.Entities.Matrices;
    using Brametix.Welvator.Models.Domain.Entities.Projects;

    public class PlanningProject : PlanningNode
    {
        #region Private Fields

        private string _accessGroupName;
        private bool _isClosed;
        private List<ProjectMatrix> _matrices;
        private List<ProjectGate> _gates;
        private List<ProjectLink> _links;
        private List<ProjectImage> _images;
        /// <summary>
        /// All three migration fields start as null until a caller sets them.
        /// </summary>
        private int? _migratedFromID = null;
        private int? _migratedToID = null;
        private DateTime? _migratedToDate = null;

        #endregion

        #region Public Properties

        public string Name
        {
            get { return this.Title; }
            set { this.Title = value; }
        }

        public int? ParentID
        {
            get { return this.ParentNodeID; }
            set { this.ParentNodeID = value; }
        }

        public string AccessGroupName
        {
            get { return _accessGroupName; }
            set { _accessGroupName = value; }
        }

        public bool IsClosed
        {
            get { return _isClosed; }
            set { _isClosed = value; }
        }

        public int? MigratedFromID
        {
            get { return _migratedFromID; }
            set { _migratedFromID = value; }
        }

        public int? MigratedToID
        {
            get { return _migratedToID; }
            set { _migratedToID = value; }
        }

        public DateTime? MigratedToDate
        {
            get { return _migratedToDate; }
            set { _migratedToDate = value; }
        }

        /// <summary>
        /// The new modifier hides PlanningNode.Matrices instead of overriding it. Code holding the
        /// object as a PlanningNode reads and writes the base list, while code typed as
        /// PlanningProject uses this separate field, so the two lists can hold different values.
        /// </summary>
        public new List<ProjectMatrix> Matrices
        {
            get { return _matrices; }
            set { _matrices = value; }
        }

        public List<ProjectGate> Gates
        {
            get { return _gates; }
            set { _gates = value; }
        }

        public List<ProjectLink> Links
        {
            get { return _links; }
            set { _links = value; }
        }

        public List<ProjectImage> Images
        {
            get { return _images; }
            set { _images = value; }
        }

        #endregion
    }
}
