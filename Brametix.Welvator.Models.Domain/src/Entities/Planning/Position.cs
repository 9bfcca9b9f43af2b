/*
 * Holds an X/Y coordinate pair and a stacking order, all nullable, so a Position made with the
 * parameterless constructor reads as unset.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
	[Serializable]
	public class Position
	{
		private Nullable<decimal> _x;
		private Nullable<decimal> _y;
		private Nullable<int> _zOrder;

		public Position()
		{
		}

		/// <summary>
		/// Sets all three values, so none of them is null after this constructor.
		/// </summary>
		public Position(decimal x, decimal y, int zOrder)
		{
			_x = x;
			_y = y;
			_zOrder = zOrder;
		}

		#region Properties
		public Nullable<decimal> X
		{
			get
			{
				return _x;
			}
			set
			{
				_x = value;
			}
		}
		public Nullable<decimal> Y
		{
			get
			{
				return _y;
			}
			set
			{
				_y = value;
			}
		}
		public Nullable<int> ZOrder
		{
			get
			{
				return _zOrder;
			}
			set
			{
				_zOrder = value;
			}
		}
		#endregion
	}
}
