using System.Runtime.Serialization;

namespace Brametix.Global.Utilities.ServiceModel
{
    /// <summary>
    /// Represents the base for all datacontracts.
    /// </summary>
    [DataContract]
    public abstract class DataContractBase : IExtensibleDataObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataContractBase"/> class.
        /// </summary>
        protected DataContractBase()
        {
        }

        /// <summary>
        /// Gets the extension data.
        /// </summary>
        /// <value>The extension data.</value>
        public ExtensionDataObject ExtensionData
        {
            get
            {
                // Public read-only view of the explicit implementation, which
                // DataContractSerializer sets through the interface.
                return ((IExtensibleDataObject)this).ExtensionData;
            }
        }

        ExtensionDataObject IExtensibleDataObject.ExtensionData
        {
            // Holds members the contract does not declare, so re-serializing writes them back
            // unchanged.
            get;
            set;
        }
    }
}
