using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Brametix.Global.Utilities.IO
{
    /// <summary>
    /// Helper class for browsing through a directory.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class DirectoryBrowser
    {
        /// <summary>
        /// Gets the names of the files with the specified extension.
        /// </summary>
        /// <param name="directoryPath">The directory path.</param>
        /// <param name="extension">The extension.</param>
        /// <returns>An enumerable collection of file names without their extensions.</returns>
        public static IEnumerable<string> GetFileNames(String directoryPath, String extension)
        {
            // A null argument throws NullReferenceException from Trim before the check runs.
            // Whitespace-only or empty input throws ArgumentNullException.
            if (String.IsNullOrEmpty(directoryPath.Trim()))
                throw new ArgumentNullException("directoryPath");

            if (String.IsNullOrEmpty(extension.Trim()))
                throw new ArgumentNullException("extension");

            List<string> fileNames = new List<string>();

            // Callers may pass "txt" or ".txt". Both become the search pattern "*.txt".
            if (!extension.StartsWith(".", StringComparison.OrdinalIgnoreCase))
                extension = ("." + extension);

            extension = ("*" + extension);

            // Only the folder itself is searched, not subfolders. Windows pattern matching may
            // also match longer three-letter-style extensions, so "*.htm" can return ".html"
            // files.
            string[] filePaths = Directory.GetFiles(
                                                     directoryPath,
                                                     extension,
                                                     SearchOption.TopDirectoryOnly
                                                     );

            // Only the name is kept, with no folder and no extension, so files that differ only by
            // extension produce duplicate names.
            foreach (string filePath in filePaths)
                fileNames.Add(Path.GetFileNameWithoutExtension(filePath));

            return fileNames;
        }
    }
}
