/*
 * Unpacks a compressed byte blob, choosing the format from its first two bytes. 0x50 0x4B opens it
 * as a zip archive and copies out only the first entry, and 0x1F 0x8B decodes it as gzip. Any
 * other start is decoded as zlib. UnzipString does the same unpacking and decodes the result as
 * UTF-8 text.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Unpacks the compressed blobs of the publication databases (zlib, gzip or a zip archive
    /// whose first entry is the content).
    /// </summary>
    public static class WCompression
    {
        public static byte[] UnzipBinary(byte[] i_Data)
        {
            // Null or a single byte gives an empty array, so UnzipString then gives an empty
            // string; the two-byte signature test below needs at least two bytes.
            if (i_Data == null || i_Data.Length < 2)
            {
                return new byte[0];
            }
            using (MemoryStream lInput = new MemoryStream(i_Data))
            using (MemoryStream lOutput = new MemoryStream())
            {
                if (i_Data[0] == 0x50 && i_Data[1] == 0x4B)
                {
                    using (ZipArchive lArchive = new ZipArchive(lInput, ZipArchiveMode.Read))
                    using (Stream lEntry = lArchive.Entries[0].Open())
                    {
                        lEntry.CopyTo(lOutput);
                    }
                }
                else if (i_Data[0] == 0x1F && i_Data[1] == 0x8B)
                {
                    using (GZipStream lStream = new GZipStream(lInput, CompressionMode.Decompress))
                    {
                        lStream.CopyTo(lOutput);
                    }
                }
                else
                {
                    using (ZLibStream lStream = new ZLibStream(lInput, CompressionMode.Decompress))
                    {
                        lStream.CopyTo(lOutput);
                    }
                }
                return lOutput.ToArray();
            }
        }

        public static string UnzipString(byte[] i_Data)
        {
            return Encoding.UTF8.GetString(UnzipBinary(i_Data));
        }
    }
}
