namespace Brametix.Welvator.Models.Domain.ViewModels.QuickGrids
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Entities.QuickGrids;

    /// <summary>
    /// Represents a QuickGridGrid details dialog
    /// </summary>
    [Serializable]
    [DataContract]
    public class GridDetailsDialogViewModel
    {
        #region Fields

        /// <summary>
        /// Maps an int key to a display string. The key is used as a dictionary key, so duplicates
        /// are rejected when entries are added.
        /// </summary>
        private Dictionary<int, string> _matricies;
        private QuickGridGrid _quickGridGrid;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the matricies
        /// </summary>
        /// <value>
        /// The matricies.
        /// </value>
        [DataMember]
        public Dictionary<int, string> Matricies
        {
            get
            {
                return _matricies;
            }
            set
            {
                _matricies = value;
            }
        }

        /// <summary>
        /// Gets or sets the quick grid grid.
        /// </summary>
        /// <value>
        /// The quick grid grid.
        /// </value>
        [DataMember]
        public QuickGridGrid QuickGridGrid 
        { 
            get
            {
                return _quickGridGrid;
            }
            set
            {
                _quickGridGrid = value;
            }
        }

        #endregion
    }
}
