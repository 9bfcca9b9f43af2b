/*
 * Holds start and end date labels and a name-to-integer dictionary of metadata values. All three
 * are plain get/set pairs over fields, with no validation.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Global.Utilities.SqlDatabase;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    /// <summary>
    /// A Metadata Value used in the Portfolio Management application
    /// </summary>
    public class MetadataValues : EntityBase
    {
        #region Private Fields

        private string _startDateLabel;
        private string _endDateLabel;
        /// <summary>
        /// The dictionary is not created on read, so MetadataValueDict is null until assigned and
        /// callers must check before adding entries. Its comparer is whichever one the assigned
        /// dictionary uses.
        /// </summary>
        private Dictionary<string, int> _metadataValueDict;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MetadataValues"/> class.
        /// </summary>
        public MetadataValues()
        { }
        #endregion

        #region Public Properties

        public string EndDateLabel 
        {
            get 
            {
                return _endDateLabel;
            }
            set 
            {
                _endDateLabel = value;
            }
        }

        public Dictionary<string, int> MetadataValueDict
        {
            get
            {
                return _metadataValueDict;
            }
            set
            {
                _metadataValueDict = value;
            }
        
        }

        public string StartDateLabel
        {
            get
            {
                return _startDateLabel;
            }
            set
            {
                _startDateLabel = value;
            }
        
        }

        #endregion
    }
}
