namespace Brametix.Global.Models.Domain.Entities
{
	/// <summary>
	/// KeyValue container helper class.  Used in TransactionMultiValueParameter
	/// </summary>
	public class IntValue
	{
		private int _value;

		/// <summary>
		/// Mutable holder: the constructor value can be replaced later, with no range check.
		/// </summary>
		public int Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value"></param>
		public IntValue(int value)
		{
			_value = value;
		}
	}
}
