/*
 * Reads a file whole into a string in a given encoding, and writes a string as a whole UTF-8 file
 * after creating its folder.
 */
using System.IO;
using System.Text;

namespace WinCommon.Common
{
    public static class FileHelper
    {
        public static string ReadFileToString(string path, Encoding encoding)
        {
            return File.ReadAllText(path, encoding);
        }

        /// <summary>Writes the text as the whole file (UTF-8), creating its folder.</summary>
        public static void WriteLine(string path, string text)
        {
            // A bare file name gives an empty folder, so CreateDirectory is skipped. An existing
            // folder is reused, and any existing file is replaced rather than appended to.
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(path, text, Encoding.UTF8);
        }
    }
}
