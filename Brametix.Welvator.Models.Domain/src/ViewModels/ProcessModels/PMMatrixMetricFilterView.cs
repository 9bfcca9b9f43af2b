namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
    using System;
    using System.Runtime.Serialization;
    using ViewModels.Matrices;

    /// <summary>
    /// Represents a PM matrix metric filter.
    /// </summary>
    [DataContract]
    [Serializable]
    public class PMMatrixMetricFilterView : MatrixMetricFilterView, IMatrixMetricFilterView
    {
        #region Fields

        /// <summary>
        /// Adds the owning process model to the shared matrix metric filter.
        /// </summary>
        private int _processModelID;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the PM ID.
        /// </summary>
        public int ProcessModelID
        {
            get
            {
                return _processModelID;
            }

            set
            {
                _processModelID = value;
            }
        }

        #endregion
    }
}
