namespace Brametix.Global.Models.Domain.Constants
{
	/// <summary>
	/// Represents the member wise data used by the
	/// resource management objects
	/// </summary>
	public class StringOptions
	{
		/// <summary>
		/// Constants that are returned to represent the [All] string in the database.  This is usually good to check on the client side
		/// </summary>
		public const string All = "[All]";

		/// <summary>
		/// Constant that is returned to represent the [Any] string in the database.  This is usually good to check on the client side
		/// so that if we allow this value to be set, we propagate the value to the database
		/// </summary>
		public const string Any = "[Any]";

		/// <summary>
		/// Constant that is returned to represent the [Default] string in the database.  This is usually good to check on the client side
		/// so we can filter out these records from dropdowns
		/// </summary>
		public const string Default = "[Default]";
	}
}
