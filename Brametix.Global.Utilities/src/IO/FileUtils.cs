using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Brametix.Global.Utilities.IO
{
    /// <summary>
    /// Provides utilities for working with files.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class FileUtils
    {
        /// <summary>
        /// Tries to create the specified file inside the folder path that is specified and return <see cref="T:System.IO.FileStream"/>
        /// for it.
        /// </summary>
        /// <param name="folderPath">The folder path for the file to be created.</param>
        /// <param name="tempFilePath">Out parameter that returns the path of the resulting temp file.</param>
        /// <exception cref="ArgumentException">
        /// The <paramref name="folderPath"/> is not a valid value.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// The <paramref name="folderPath"/> is null or empty.
        /// </exception>
        /// <returns>The <see cref="T:System.IO.FileStream"/> for the created file.</returns>
        public static FileStream CreateStreamForTempFile(String folderPath, out String tempFilePath)
        {
            // An empty extension gives the temp file a ".tmp" extension.
            return CreateStreamForTempFile(folderPath, out tempFilePath, String.Empty);
        }

        ///<summary>
        /// Reads the whole file as a string; returns an empty string if the file cannot be read.
        ///</summary>
        ///<param name="filePath">The path of the file to read.</param>
        public static string ReadFileAsString(string filePath)
        {
            StreamReader sr = null;
            string allText = string.Empty;

            // Any failure is swallowed and the result is an empty string, so an unreadable file
            // and an empty file cannot be told apart.
            try
            {
                sr = File.OpenText(filePath);
                allText = sr.ReadToEnd();
            }
            catch { }
            finally
            {
                try
                {
                    // If opening failed, sr is null, and this inner catch absorbs the resulting
                    // exception.
                    sr.Close();
                }
                catch { }
            }

            return allText;
        }


        public static byte[] ReadFileAsByteArray(string filePath)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
            long size = fi.Length; 

	        System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

	        System.IO.BinaryReader br = new System.IO.BinaryReader(fs);

            // The file length is cast to int, so the whole file is read in one call. Files of 2 GB
            // or more do not fit an int here.
            byte[] imageBytes = br.ReadBytes((int)size);

            br.Close();

            return imageBytes;
        }

        /// <summary>
        /// Tries to create the such a file inside the folder path that is specified and return <see cref="T:System.IO.FileStream"/>
        /// for it.
        /// </summary>
        /// <param name="folderPath">The folder path for the file to be created.</param>
        /// <param name="extension">The file extension.</param>
        /// <param name="tempFilePath">Out parameter that returns the path of the resulting temp file.</param>
        /// <returns>The <see cref="T:System.IO.FileStream"/> for the created file.</returns>
        public static FileStream CreateStreamForTempFile(
            String                  folderPath,
            out String              tempFilePath,
            string                  extension
            )
        {
            string fileNameFormat = String.Empty;

            // Lower-casing applies only when the extension has no leading dot. With a dot, the
            // Substring below uses the original casing.
            string tempExtension = extension.ToLower();
            int    length        = 0;

            // A null extension throws NullReferenceException, both here and in ToLower above.
            if (String.IsNullOrEmpty(extension.Trim()))
            {
                fileNameFormat = "{0}.tmp";
            }
            else
            {
                if (extension.StartsWith("."))
                {
                    length = (extension.Length - 1);
                    tempExtension = extension.Substring(1, length);
                }

                // The doubled braces keep {0} as a placeholder. Example: "txt" gives the format
                // "{0}.txt".
                fileNameFormat = String.Format("{{0}}.{0}", tempExtension);
            }

            // A new GUID names each file, so repeated calls in the same folder do not collide.
            string fileName = String.Format(fileNameFormat, Guid.NewGuid().ToString());

            tempFilePath = Path.Combine(folderPath, fileName);

            if ( !Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            // The file is created and closed at once, so it exists on disk before the shared
            // stream below reopens it with FileMode.Create.
            using(File.Create(tempFilePath)){}

            // FileShare.ReadWrite lets other handles read and write the file while this stream is
            // open. The caller owns the stream and must dispose it.
            FileStream stream = new FileStream(tempFilePath,
                                               FileMode.Create,
                                               FileAccess.ReadWrite,
                                               FileShare.ReadWrite);

            return stream;
        }
    }
}
