/*
 * Holds one entity to inject: its entity type, the data contract with its values, and whether it
 * is a summary item. A new item starts as NonDeterminable, with no data item and not a summary
 * item, until the caller sets these properties.
 */
using System.ServiceModel;

using Brametix.Global.Utilities.ServiceModel;
using Brametix.Welvator.Models.Domain;

namespace Brametix.Elvabex.AddIns.MSProject
{
	/// <summary>
	/// Container class for Entity injection information.
	/// </summary>
	internal sealed class InjectionItem
	{
		private WelvatorEntityType _itemType;
		private DataContractBase _dataItem;
		private bool _isSummaryItem;

		internal InjectionItem()
		{
			this._itemType = WelvatorEntityType.NonDeterminable;
			this._isSummaryItem = false;
		}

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

		internal DataContractBase DataItem
		{
			get
			{
				return _dataItem;
			}
			set
			{
				_dataItem = value;
			}
		}

		internal bool IsSummaryItem
		{
			get { return this._isSummaryItem; }
			set { this._isSummaryItem = value; }
		}
	}
}
