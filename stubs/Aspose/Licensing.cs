// Stand-in for the licence check that Aspose.Cells, Aspose.Words and Aspose.Slides share: no
// licence is made and none ships, so SetLicense always refuses and no product is ever licensed.
using System;
using System.IO;

namespace Aspose
{
    internal static class Licensing
    {
        /// <summary>
        /// The file is looked for as given and beside the program; a missing file is reported as
        /// such, and a file that is found is refused, since this stand-in accepts no licence.
        /// </summary>
        internal static void SetLicense(string product, string licenseName)
        {
            if (!File.Exists(licenseName) && !File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, licenseName)))
            {
                throw new FileNotFoundException(string.Format("{0}: the licence file \"{1}\" was not found.", product, licenseName), licenseName);
            }

            throw new InvalidOperationException(string.Format("{0}: the licence \"{1}\" is not valid.", product, licenseName));
        }

        internal static Exception NotLicensed(string product)
        {
            return new InvalidOperationException(string.Format("{0} is not licensed: no document can be opened, read or saved without a licence.", product));
        }
    }
}
