/*
 * Exercises file helpers against a temp folder that is unique to each test-class instance. The
 * tests write, read and list a temp file, track ImageFile paths and dirty flags, and have
 * ResponseFileParser fill InstallOptions properties from an XML file through ResponseFileMapping
 * paths. xUnit builds a new instance for each test, so each test gets its own folder.
 */
using System;
using System.IO;
using System.Linq;

using Brametix.Global.Utilities.Images;
using Brametix.Global.Utilities.IO;
using Brametix.Global.Utilities.Parsers.Files;
using Xunit;

namespace Utilities.Tests
{
    public enum Mode { Quiet, Verbose }

    public class InstallOptions
    {
        [ResponseFileMapping("/install/@folder")]
        public string Folder { get; set; }

        /// <summary>
        /// Binding prefix r to urn:setup makes the path r:port match the port element that declares
        /// that namespace in the test's XML.
        /// </summary>
        [ResponseFileMapping("/install/r:port", "r", "urn:setup")]
        public int Port { get; set; }

        [ResponseFileMapping("/install/mode")]
        public Mode Mode { get; set; }
    }

    public class FilesTests
    {
        /// <summary>
        /// A GUID in format "N" is 32 hex digits without hyphens, which keeps the folder name
        /// unique.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "utilities-files-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void TempFilesAreCreatedReadAndListed()
        {
            string path;
            // The folder does not exist yet in this test, so the helper must create it; it also
            // lowercases the extension "TXT", as the next assertion expects.
            using (StreamWriter writer = new StreamWriter(FileUtils.CreateStreamForTempFile(_folder, out path, "TXT")))
            {
                writer.Write("temp content");
            }

            Assert.EndsWith(".txt", path);
            Assert.Equal("temp content", FileUtils.ReadFileAsString(path));
            // StreamWriter's default UTF-8 encoding writes no BOM, so the 12 ASCII characters give
            // 12 bytes.
            Assert.Equal(12, FileUtils.ReadFileAsByteArray(path).Length);
            // The extension is passed without a dot, and names come back without their extension.
            Assert.Equal(Path.GetFileNameWithoutExtension(path), DirectoryBrowser.GetFileNames(_folder, "txt").Single());
            Assert.Throws<ArgumentNullException>(() => DirectoryBrowser.GetFileNames(_folder, " "));
        }

        [Fact]
        public void ImageFileTracksItsFilesAndChanges()
        {
            Directory.CreateDirectory(_folder);
            string original = Path.Combine(_folder, "logo.png");
            File.WriteAllBytes(original, new byte[] { 137, 80, 78, 71 });
            ImageFile image = new ImageFile(1, original, "logo", 2);

            // missing.png is never created; the assertions expect this assignment to leave
            // WorkFilePath null while still marking the image dirty.
            image.WorkFilePath = Path.Combine(_folder, "missing.png");
            image.ImageTypeID = 3;

            Assert.Equal(original, image.FilePath);
            Assert.Null(image.WorkFilePath);
            Assert.True(image.IsImageDirty && image.IsMetadataDirty);
            image.Reset();
            Assert.False(image.IsImageDirty || image.IsMetadataDirty);
            // After Reset, the DTO still reports 2, the constructor's value, not the 3 assigned
            // later.
            Assert.Equal(2, image.GetDto().OriginalImageTypeID);
        }

        [Fact]
        public void ResponseFileIsMappedOntoTheEntity()
        {
            Directory.CreateDirectory(_folder);
            string file = Path.Combine(_folder, "setup.xml");
            // folder is an attribute, port is in the urn:setup namespace, and mode is element
            // text.
            File.WriteAllText(file, "<install folder='C:\\App'><port xmlns='urn:setup'>8080</port><mode>Verbose</mode></install>");
            InstallOptions options = new InstallOptions();

            new ResponseFileParser(file, options).Parse();

            Assert.Equal("C:\\App", options.Folder);
            // The text "8080" is expected to become an int and "Verbose" the enum member of that
            // name.
            Assert.Equal(8080, options.Port);
            Assert.Equal(Mode.Verbose, options.Mode);
        }
    }
}
