// Stand-in for Aspose.Slides: the types and members 007's PowerPointUtils calls. The licence always
// refuses (see Licensing.cs), so a Presentation is never made and everything reached through one
// refuses too.
using System;
using System.IO;

namespace Aspose.Slides
{
    public class License
    {
        public void SetLicense(string licenseName) => Licensing.SetLicense("Aspose.Slides", licenseName);
    }

    public class Presentation
    {
        /// <summary>
        /// This stub always throws. Aspose.Slides itself opens the file, in evaluation mode when
        /// unlicensed.
        /// </summary>
        public Presentation(string file) => throw Licensing.NotLicensed("Aspose.Slides");

        public Presentation(Stream stream) => throw Licensing.NotLicensed("Aspose.Slides");

        public DocumentProperties DocumentProperties => throw Licensing.NotLicensed("Aspose.Slides");

        public void Save(string fname, Export.SaveFormat format) => throw Licensing.NotLicensed("Aspose.Slides");
    }

    public class DocumentProperties
    {
        public object this[string name] { get => throw Licensing.NotLicensed("Aspose.Slides"); set => throw Licensing.NotLicensed("Aspose.Slides"); }
    }

    public class PptxUnsupportedFormatException : Exception
    {
        public PptxUnsupportedFormatException(string message) : base(message)
        {
        }
    }

    public class PptUnsupportedFormatException : Exception
    {
        public PptUnsupportedFormatException(string message) : base(message)
        {
        }
    }

    public class PptCorruptFileException : Exception
    {
        public PptCorruptFileException(string message) : base(message)
        {
        }
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat
    {
        Ppt,
        Pptx,
        Pptm,
        Potx,
        Potm,
        Ppsx,
        Ppsm,
        Pdf
    }
}
