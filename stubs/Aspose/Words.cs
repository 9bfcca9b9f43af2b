// Stand-in for Aspose.Words: the types and members 007's WordUtils calls. The licence always
// refuses (see Licensing.cs), so a Document is never made and everything reached through one
// refuses too.
using System;
using System.IO;

namespace Aspose.Words
{
    public class License
    {
        public void SetLicense(string licenseName) => Licensing.SetLicense("Aspose.Words", licenseName);
    }

    public class Document
    {
        /// <summary>
        /// This stub always throws. Aspose.Words itself opens the document, in evaluation mode when
        /// no licence is set.
        /// </summary>
        public Document(string fileName) => throw Licensing.NotLicensed("Aspose.Words");

        public Document(Stream stream) => throw Licensing.NotLicensed("Aspose.Words");

        public Properties.CustomDocumentProperties CustomDocumentProperties => throw Licensing.NotLicensed("Aspose.Words");

        public void Save(string fileName, SaveFormat saveFormat) => throw Licensing.NotLicensed("Aspose.Words");
    }

    public enum SaveFormat
    {
        Doc,
        Dot,
        Docx,
        Docm,
        Dotx,
        Dotm,
        Pdf
    }

    public class UnsupportedFileFormatException : Exception
    {
        public UnsupportedFileFormatException(string message) : base(message)
        {
        }
    }

    public class FileCorruptedException : Exception
    {
        public FileCorruptedException(string message) : base(message)
        {
        }
    }
}

namespace Aspose.Words.Properties
{
    public class DocumentProperty
    {
        public object Value { get => throw Licensing.NotLicensed("Aspose.Words"); set => throw Licensing.NotLicensed("Aspose.Words"); }
    }

    public class CustomDocumentProperties
    {
        public DocumentProperty this[string name] => throw Licensing.NotLicensed("Aspose.Words");

        public DocumentProperty Add(string name, bool value) => throw Licensing.NotLicensed("Aspose.Words");

        public DocumentProperty Add(string name, DateTime value) => throw Licensing.NotLicensed("Aspose.Words");

        public DocumentProperty Add(string name, double value) => throw Licensing.NotLicensed("Aspose.Words");

        public DocumentProperty Add(string name, int value) => throw Licensing.NotLicensed("Aspose.Words");

        public DocumentProperty Add(string name, string value) => throw Licensing.NotLicensed("Aspose.Words");
    }
}
