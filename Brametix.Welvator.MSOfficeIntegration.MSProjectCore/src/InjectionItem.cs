using Brametix.Global.Utilities;
using Brametix.Global.Utilities.ServiceModel;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Represents a collection of workitems
    /// </summary>
    internal sealed class InjectionItem
    {
        #region Private Member Variables

        /// <summary>
        /// A new item starts as NonDeterminable until a real type is assigned.
        /// </summary>
        private WelvatorEntityType _itemType;
        /// <summary>
        /// Null until DataItem is set, since the constructor does not assign it.
        /// </summary>
        private DataContractBase _dataItem;
        private bool _isSummaryItem;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionItem"/> class.
        /// </summary>
        internal InjectionItem()
        {
            // NonDeterminable marks an item whose entity type has not been set yet.
            _itemType = WelvatorEntityType.NonDeterminable;
            // Items count as not summary unless the caller marks them otherwise.
            _isSummaryItem = false;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        internal WelvatorEntityType ItemType
        {
            get
            {
                return _itemType;
            }
            set
            {
                _itemType = value;
            }
        }

        /// <summary>
        /// Gets or sets the data item.
        /// </summary>
        /// <value>The data item.</value>
        internal DataContractBase DataItem
        {
            get { return _dataItem; }
            set { _dataItem = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is summary item].
        /// </summary>
        /// <value><c>true</c> if [is summary item]; otherwise, <c>false</c>.</value>
        internal bool IsSummaryItem
        {
            get
            {
                return _isSummaryItem;
            }
            set
            {
                _isSummaryItem = value;
            }
        }
        #endregion
    }
}
