using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Categories;

namespace Brametix.Welvator.Models.Domain.Entities.Matrices
{
    [Serializable]
    public class Matrix
    {
        #region CONSTRUCTORS
        public Matrix()
        {
            // Columns starts out empty, not null, but a setter can still replace it with null.
            this.Columns = new List<MatrixMetric>();
        }
        #endregion

        #region PUBLIC PROPRETIES
        /// <summary>
        /// Gets or sets the ID associated with the Matrix.
        /// </summary>
        public Int32? ID { get; set; }

        /// <summary>
        /// Gets or sets the name associated with the Matrix.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets the system name associated with the Matrix.
        /// </summary>
        public String SystemName { get; set; }

        /// <summary>
        /// Gets or sets the description associated with the Matrix.
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Gets or sets the category associated with the Matrix.
        /// </summary>
        public Category Category { get; set; }

        /// <summary>
        /// Gets or sets the active state of the matrix.
        /// </summary>
        public Boolean? IsActive { get; set; }

        /// <remarks>
        /// This value is not unique and must be interpreted within the
        /// context of separate tables. It cannot be relied upon to determine
        /// what the actual matrix should be, only what it might be.
        ///
        /// For document query matrices:
        /// This refers to the JAVA optimizer.  
        /// 0 = Don’t show Optimizer
        /// 1 = Normal - No decision period column displayed.  
        /// 2 = Strategic negative consequence of omission calculated only.  
        /// 3 = Use decision periods in the calculation
        /// 4 = Q&amp;C in Financial Optimizer.
        /// </remarks>
        public Int32? IncludeOptimizer { get; set; }

        /// <summary>
        /// Gets or sets the columns associated with the matrix.
        /// </summary>
        public List<MatrixMetric> Columns { get; set; }

        /// <summary>
        /// Gets or sets the rank (0-based index) associated with the profile matrix.
        /// </summary>
        public Int32? Rank { get; set; }
        #endregion
    }
}
