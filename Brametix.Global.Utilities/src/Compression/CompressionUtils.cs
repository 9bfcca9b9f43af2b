/*
 * Turns text into UTF-8 bytes, compresses them with raw Deflate and encodes the result as Base64.
 * Decompress undoes those steps in reverse, so it reads raw Deflate data in Base64, such as the
 * output of Compress.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Brametix.Global.Utilities.Compression
{
    /// <summary>
    /// Compresses text to Base64 text (UTF-8, Deflate) and back.
    /// </summary>
    public static class CompressionUtils
    {
        public static string Compress(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress))
                {
                    deflate.Write(bytes, 0, bytes.Length);
                }
                // ToArray runs only after the Deflate stream is disposed, which writes its final
                // block; reading the output any earlier would give truncated data.
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string Decompress(string compressedText)
        {
            using (MemoryStream input = new MemoryStream(Convert.FromBase64String(compressedText)))
            using (DeflateStream deflate = new DeflateStream(input, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(deflate, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
