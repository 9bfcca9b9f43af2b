namespace Brametix.Global.Models.Domain.Entities
{
    /// <summary>
    /// KeyValue container helper class.  Used in TransactionMultiValueParameter
    /// </summary>
    public class KeyValue
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public KeyValue() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public KeyValue(string key, string value)
        {
            // Both are stored as given; null is allowed and nothing here checks that the key is
            // unique among its siblings.
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Identifier that uniquely identifies this instance from the other members of the MultivalParameterValue
        /// </summary>
        public string Key { get; set; }
        
        /// <summary>
        /// Value that is stored in the MultivalParameterValue
        /// </summary>
        public string Value { get; set; }
    }
}
