namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    using System;
    using System.Runtime.Serialization;
    using ViewModels.Matrices;

    /// <summary>
    /// Represents a project matrix metric filter.
    /// </summary>
    [DataContract]
    [Serializable]
    public class ProjectMatrixMetricFilterView : MatrixMetricFilterView, IMatrixMetricFilterView
    {
        #region Fields

        /// <summary>
        /// Adds the owning project to the shared matrix metric filter.
        /// </summary>
        private int _projectID;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Project ID.
        /// </summary>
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

        #endregion
    }
}
