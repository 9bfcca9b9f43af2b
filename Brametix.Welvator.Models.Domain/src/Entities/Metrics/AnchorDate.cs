using System;

using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public class AnchorDate
    {
        #region Properties

        /// <summary>
        /// ID and Type both start null. Check HasValue before reading Value, which throws
        /// InvalidOperationException when unset.
        /// </summary>
        private Nullable<int> _id = null;
        /// <summary>
        /// Gets or sets the anchor date id
        /// </summary>
        [DataMember]
        public Nullable<int> ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private Nullable<AnchorDateType> _anchorDateType = null;
        /// <summary>
        /// Gets or sets the anchor date type
        /// </summary>
        [DataMember]
        public Nullable<AnchorDateType> Type
        {
            get { return _anchorDateType; }
            set { _anchorDateType = value; }
        }

        #endregion
    }
}
