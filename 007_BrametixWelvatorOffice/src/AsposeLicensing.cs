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
                // not yet licensed. If SetLicense throws, the field stays set but the flag stays
                // false, so a later call skips that toolkit and retries the rest.
                if (Equals(_licCells, null))
                {
                    _licCells = new Aspose.Cells.License();
                    _licCells.SetLicense("Aspose.Total.lic");
                }
                if (Equals(_licWord, null))
                {
                    _licWord = new Aspose.Words.License();
                    _licWord.SetLicense("Aspose.Total.lic");
                }
                if (Equals(_licSlides, null))
                {
                    _licSlides = new Aspose.Slides.License();
                    _licSlides.SetLicense("Aspose.Total.lic");
                }
                // This is set only after all three SetLicense calls succeed, so a failed call
                // leaves the next LicenseAspose call to retry.
                _LicensingEstablished = true;
            }
            catch (Exception) { throw; }
        }
    }
}
