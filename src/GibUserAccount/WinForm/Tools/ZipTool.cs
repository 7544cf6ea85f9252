/*
 * Packs one byte array into an in-memory ZIP archive with a single named entry and returns the
 * archive bytes.
 */
using System.IO;
using System.IO.Compression;

namespace GibUserAccount.WinForm.Tools
{
    internal class ZipTool
    {
        public static byte[] CreateToByte(byte[] data, string zipEntryName)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // leaveOpen is true so the MemoryStream survives the archive's disposal. The
                // archive must be disposed before ToArray, or the ZIP directory would not yet be
                // written.
                using (ZipArchive archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
                {
                    ZipArchiveEntry entry = archive.CreateEntry(zipEntryName, CompressionLevel.Optimal);
                    using (Stream stream = entry.Open())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                return memoryStream.ToArray();
            }
        }
    }
}
