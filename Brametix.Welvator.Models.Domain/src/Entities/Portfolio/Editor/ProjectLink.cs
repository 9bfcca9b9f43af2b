/*
 * Describes one project link: its own ID, the linked project's ID and name, the link name and a
 * restricted flag. Each property reads or writes its field directly, with no logic or checks.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ProjectLink
    {
        #region Fields

        /// <summary>
        /// The link's own ID, separate from the project ID below; both are nullable.
        /// </summary>
        private int? _projectLinkID;
        private int? _projectID;
        private string _projectName;
        private string _linkName;
        /// <summary>
        /// Nullable bool, so there are three states: true, false and not set.
        /// </summary>
        private bool? _isRestricted;

        #endregion

        #region Properties

        public int? ProjectLinkID
        {
            get
            {
                return _projectLinkID;
            }

            set
            {
                _projectLinkID = value;
            }
        }

        public int? ProjectID
        {
            get
            {
                return _projectID;
            }

            set
            {
                _projectID = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return _projectName;
            }

            set
            {
                _projectName = value;
            }
        }

        public string LinkName
        {
            get
            {
                return _linkName;
            }

            set
            {
                _linkName = value;
            }
        }

        public bool? IsRestricted
        {
            get
            {
                return _isRestricted;
            }

            set
            {
                _isRestricted = value;
            }
        }

        #endregion
    }
}
