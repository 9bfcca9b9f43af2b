namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    using System;

    /// <summary>
    ///   Data transfer class for server side scenario state.
    /// </summary>
    [Serializable]
    public class ScenarioState
    {
        /// <summary>
        /// Represents the CanUndo property.
        /// </summary>
        private bool? _canUndo;
    
        /// <summary>
        /// Represents the AggregatesChanged property.
        /// </summary>
        private bool? _aggregatesChanged;

        /// <summary>
        /// Represents the AggregatesUpdated property.
        /// </summary>
        private bool? _aggregatesUpdated;

        /// <summary>
        /// Represents the WaterlineChanged property.
        /// </summary>
        private bool? _waterlineChanged;

        /// <summary>
        /// Represents the ProjectCount property.
        /// </summary>
        private Int32? _projectCount;

        /// <summary>
        /// Gets or sets whether the optimizer commands can be undone.
        /// </summary>
        /// <value>
        ///   the optimizer commands can be undone or not as a <see cref="System.Boolean"/>.
        /// </value>
        public bool? CanUndo
        {
            // Null means the state was not reported, which is distinct from false.
            get
            {
                return _canUndo;
            }

            set
            {
                _canUndo = value;
            }
        }

        /// <summary>
        /// Gets or sets whether aggregated metrics values has changed.
        /// </summary>
        /// <value>
        /// Aggregated metrics values have changed or not as a <see cref="System.Boolean"/>.
        /// </value>
        public bool? AggregatesChanged
        {
            get
            {
                return _aggregatesChanged;
            }

            set
            {
                _aggregatesChanged = value;
            }
        }

        /// <summary>
        /// Gets or sets if the aggregated metrics values has been refreshed.
        /// </summary>
        /// <value>
        /// Aggregated metrics values has been refreshed or not as a <see cref="System.Boolean"/>.
        /// </value>
        public bool? AggregatesUpdated
        {
            get
            {
                return _aggregatesUpdated;
            }

            set
            {
                _aggregatesUpdated = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the waterline point has changed.
        /// </summary>
        /// <value>
        /// Waterline date has changed or not as a <see cref="System.Boolean"/>.
        /// </value>
        public bool? WaterlineChanged
        {
            get
            {
                return _waterlineChanged;
            }

            set
            {
                _waterlineChanged = value;
            }
        }

        /// <summary>
        /// Gets or sets the project count for the roadmap.
        /// </summary>
        public Int32? ProjectCount
        {
            // Null means no count was supplied.
            get
            {
                return _projectCount;
            }

            set
            {
                _projectCount = value;
            }
        }
    }
}
