namespace Brametix.Global.Models.Domain.Entities
{
	/// <summary>
	/// KeyValue container helper class.  Used in TransactionMultiValueParameter
	/// </summary>
	public class StringValue
	{
		private string _value;

		/// <summary>
		/// Null is accepted and returned unchanged; no trimming or validation happens here.
		/// </summary>
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value"></param>
		public StringValue(string value)
		{
			_value = value;
		}
	}
}
