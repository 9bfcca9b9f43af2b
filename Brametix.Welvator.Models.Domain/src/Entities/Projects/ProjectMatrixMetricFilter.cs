/*
 * Extends the matrix metric filter with the ID of the project it applies to. The property simply
 * reads and writes its backing field.
 */
using System;
using Brametix.Welvator.Models.Domain.Entities.Matrices;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    [Serializable]
    public class ProjectMatrixMetricFilter : MatrixMetricFilter
    {
        #region Public Constructors

        public ProjectMatrixMetricFilter()
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public int ProjectID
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

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// Stays 0 until ProjectID is assigned.
        /// </summary>
        private int _projectID;
        
        #endregion Private Fields
    }
}
