/*
 * Copies the embedded native JPEG decoder library that matches the process bitness into the temp
 * folder, and returns its path. The file name carries the assembly version, and an existing file
 * with that name is reused. A new file is written under a temporary name first and then renamed.
 * Any failure comes back as one wrapping exception.
 */
using System;
using System.IO;
using System.Reflection;

namespace BelreNix.Helpers
{
    public class Native
    {
        public static string ExportJpegDecoder()
        {
            try
            {
                Assembly a = Assembly.GetExecutingAssembly();
                AssemblyName name = new AssemblyName(a.FullName);
                string temp = System.IO.Path.GetTempPath();
                // A pointer size of 8 bytes means a 64-bit process, which picks the 64-bit
                // library.
                string lib = 8 == IntPtr.Size ? "dramevanJpgDc64.dll" : "dramevanJpgDc32.dll";

                // The version suffix, for example "….dll.1.2.0.0", gives each assembly version its
                // own file, so a copy extracted for another version is never picked up.
                string MyOutPutPath = temp + lib + "." + name.Version?.ToString();

                if (File.Exists(MyOutPutPath))
                    return MyOutPutPath;

                var xe = a.GetManifestResourceNames();
                Stream rs = a.GetManifestResourceStream("BelreNix.Native." + lib);
                // Writing to ".tmp" and renaming afterwards means the final name only ever points
                // at a fully copied file.
                using (FileStream WriteStream = File.Create(MyOutPutPath + ".tmp"))
                {
                    byte[] buffer = new byte[18];

                    var Length = (int)rs.Length;
                    // Copies in chunks of the buffer size; for a 40-byte resource that is 18, 18,
                    // then 4 bytes.
                    while (0 < Length)
                    {
                        int len = Math.Min(buffer.Length, Length);
                        rs.Read(buffer, 0, len);
                        WriteStream.Write(buffer, 0, len);
                        Length -= len;
                    }
                    // Don't forget to flush, in case something is left in the buffers
                    WriteStream.Flush();
                }
                File.Move(MyOutPutPath + ".tmp", MyOutPutPath);

                return MyOutPutPath;
            }
            catch (Exception ex)
            {
                // The original error is kept as the inner exception.
                Exception err = new Exception("Could not load native JpegDecoder", ex);
                throw err;
            }
            return null;
        }
    }
}
