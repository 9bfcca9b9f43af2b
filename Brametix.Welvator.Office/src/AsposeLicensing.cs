using System;
using System.Runtime.CompilerServices;
using Aspose.Cells;
using Aspose.Slides;
using Aspose.Words;

namespace Brametix.Welvator.Office
{
    /// <summary>
    /// AsposeLicensing : This Class is Responsible for setting the Aspose Licenses
    /// </summary>
    public static class AsposeLicensing
    {
        private static Aspose.Cells.License _licCells;
        private static Aspose.Words.License _licWord;
        private static Aspose.Slides.License _licSlides;

        static bool _LicensingEstablished = false;

        static AsposeLicensing(){}

        /// <summary>
        /// This static method licenses the Aspose.NET (word and Cells) framework.
        /// </summary>
        /// <exception>None</exception>
        public static void LicenseAspose()
        {
            try
            {
                // The unsynchronized check skips the lock once licensing is done; the synchronized
                // method re-checks each license, so a race here only costs a second pass.
                if (!_LicensingEstablished)
                    LicenseAsposeSynchronized();

            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// This (synchronized) static method licenses the Aspose.NET (word and Cells) framework.
        /// </summary>
        /// <exception>None</exception>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void LicenseAsposeSynchronized()
        {
            try
            {
                // Each toolkit gets its own License object, and a null field means that toolkit is
                // not yet licensed. A field is set only after its SetLicense succeeds, so a later
                // call retries every toolkit whose licence failed.
                if (Equals(_licCells, null))
                {
                    var licCells = new Aspose.Cells.License();
                    licCells.SetLicense("Aspose.Total.lic");
                    _licCells = licCells;
                }
                if (Equals(_licWord, null))
                {
                    var licWord = new Aspose.Words.License();
                    licWord.SetLicense("Aspose.Total.lic");
                    _licWord = licWord;
                }
                if (Equals(_licSlides, null))
                {
                    var licSlides = new Aspose.Slides.License();
                    licSlides.SetLicense("Aspose.Total.lic");
                    _licSlides = licSlides;
                }
                // This is set only after all three SetLicense calls succeed, so a failed call
                // leaves the next LicenseAspose call to retry.
                _LicensingEstablished = true;
            }
            catch (Exception) { throw; }
        }
    }
}
