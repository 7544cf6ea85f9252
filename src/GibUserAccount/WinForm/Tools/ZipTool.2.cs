using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace GibUserAccount.WinForm.Tools
{
    class ZipTool
    {
        /// <summary>
        /// Wraps the bytes in a zip holding one entry with the given name, using a low compression
        /// level for speed.
        /// </summary>
        public static byte[] CreateToByte(byte[] data, string zipEntryName)
        {
            using (var ostream = new MemoryStream(data))
            {
                using (var outputStream = new MemoryStream())
                {
                    using (ZipOutputStream zipOutputStream = new ZipOutputStream(outputStream))
                    {
                        zipOutputStream.SetLevel(3);
                        var zipEntry = new ZipEntry(zipEntryName);
                        zipEntry.DateTime = DateTime.Now;

                        zipOutputStream.PutNextEntry(zipEntry);
                        StreamUtils.Copy(ostream, zipOutputStream, new byte[4096]);
                        zipOutputStream.CloseEntry();
                        // Clearing stream ownership keeps the memory stream open after the zip
                        // stream closes, so its bytes can still be read.
                        zipOutputStream.IsStreamOwner = false;
                        // Closing writes the zip central directory; reading the array before this
                        // would give an incomplete archive.
                        zipOutputStream.Close();
                        outputStream.Position = 0;
                        return outputStream.ToArray();
                    }
                }
            }
        }
    }
}
