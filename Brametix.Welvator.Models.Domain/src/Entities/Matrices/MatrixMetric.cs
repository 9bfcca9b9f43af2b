using System;

using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Matrices
{
    /// <summary>
    /// This class is for flattening out the ProjectMetric well enough for having to cast all over the place
    /// </summary>
    [Serializable]
    public class MatrixMetric : ProjectMetric
    {
        /// <summary>
        /// With [Serializable], these private fields rather than the properties form the
        /// binary-serialized state, so renaming one changes how stored data maps back. MatrixID is
        /// null when no matrix is set.
        /// </summary>
        private int? _matrixID;
        private int _rank;
        private bool _isUnique;
        private bool _isFilterable;
        private int _optimizerRank;

        public MatrixMetric()
        {
        }

        /// <summary>
        /// Gets or sets the matrix id
        /// </summary>
        public int? MatrixID
        {
            get { return _matrixID; }
            set { _matrixID = value; }
        }

        /// <summary>
        /// Gets or sets the rank of this metric on the matrix
        /// </summary>
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating whether all values must be unique
        /// </summary>
        public bool IsUnique
        {
            get { return _isUnique; }
            set { _isUnique = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating whether metric may be used to filter
        /// the results of an optimization
        /// </summary>
        public bool IsFilterable
        {
            get { return _isFilterable; }
            set { _isFilterable = value; }
        }

        /// <summary>
        /// Gets or sets the optimizer rank
        /// </summary>
        public int OptimizerRank
        {
            get { return _optimizerRank; }
            set { _optimizerRank = value; }
        }

        /// <summary>
        /// Throws BrametixException when the inherited _metric field is null and otherwise does
        /// nothing. Call it before work that reads the underlying metric.
        /// </summary>
        public void EnsureMetric()
        {
            if (_metric == null)
            {
                throw new BrametixException("Metric is not set.");
            }
        }
    }
}
