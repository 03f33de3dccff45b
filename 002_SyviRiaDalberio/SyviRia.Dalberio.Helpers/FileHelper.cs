/*
 * Decompresses a zip archive held in memory and returns the bytes of its first entry, or null when
 * the archive has no entries.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace SyviRia.Dalberio.Helpers
{
    public class FileHelper
    {
        /// <summary>
        /// A null buffer throws from MemoryStream, and bytes that are not a zip archive throw from
        /// the ZipArchive constructor.
        /// </summary>
        public static byte[] UnzipFile(byte[] zippedBuffer)
        {
            byte[] decompressedBuffer = null;
            using (var zippedStream = new MemoryStream(zippedBuffer))
            {
                using (var archive = new ZipArchive(zippedStream))
                {
                    // Only the first entry is read; any further entries are ignored.
                    var entry = archive.Entries.FirstOrDefault();

                    if (entry != null)
                    {
                        using (var unzippedEntryStream = entry.Open())
                        {
                            using (var ms = new MemoryStream())
                            {
                                unzippedEntryStream.CopyTo(ms);
                                decompressedBuffer = ms.ToArray();
                            }
                        }
                    }
                }
            }

            return decompressedBuffer;
        }
    }
}
