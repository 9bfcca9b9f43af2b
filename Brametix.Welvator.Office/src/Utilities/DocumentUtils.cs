using Brametix.Welvator.Office.Domain.Interfaces;
using Brametix.Global.Factories.Generic;

namespace Brametix.Welvator.Office.Utilities
{
    /// <summary>
    /// DocumentUtils Class
    /// This Abstract class will serve as the basic functionality for any Document Type mananged by Aspose in the Welvator System.
    /// This way all document types have a basic way to operate with Aspose and the PinPoint data injection.
    /// </summary>
    abstract class DocumentUtils
    {
        /// <summary>
        /// This stays null when the factory has no component for the key. AsposePIInject then does
        /// nothing.
        /// </summary>
        protected IOfficePIInject _asposePIInject = null;
        protected string _documentPath = string.Empty;

        /// <summary>
        /// The base DocumentUtils constructor 
        /// </summary>
        /// <param name="documentPath">The path to the document in the filesystem</param>
        /// <param name="asposePIInjectFactoryKey">The factory key to use for Component in the Factory object that loads this assembly</param>
        internal DocumentUtils(string documentPath, string asposePIInjectFactoryKey)
        {
            // Set the document path internally (we can use this later on)
            _documentPath = documentPath;

            // Setup the licensing for Aspose
            AsposeLicensing.LicenseAspose();

            // Lets see if we can load up the PinPoint Injector.
            _asposePIInject = Factory.GetInstance<IOfficePIInject>(asposePIInjectFactoryKey, false, null);
        }

        /// <summary>
        /// This method injects the PinPoint data into the Document.
        /// </summary>
        protected void AsposePIInject()
        {
            // Injection is skipped when no injector loaded or the path is blank. The injector
            // works on the file at _documentPath, so call this only after the document is saved
            // there.
            if (!object.Equals(_asposePIInject, null) && !(string.IsNullOrEmpty(_documentPath.Trim())))
                _asposePIInject.Inject(_documentPath);
        }
    }
}
