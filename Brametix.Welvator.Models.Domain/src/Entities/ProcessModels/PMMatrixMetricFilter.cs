/*
 * Adds a process model ID to MatrixMetricFilter. It is a plain int, so it reads 0 until assigned,
 * and the constructor only runs the base one.
 */
using System;
using Brametix.Welvator.Models.Domain.Entities.Matrices;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    /// <summary>
    /// Class representing a filtering mechanism over PMMatrix's
    /// </summary>
    [Serializable]
    public class PMMatrixMetricFilter : MatrixMetricFilter
    {
        private int _processModelID;

        public PMMatrixMetricFilter()
            : base()
        {}

        public int ProcessModelID
        {
            get { return _processModelID; }
            set { _processModelID = value; }
        }
    }
}
