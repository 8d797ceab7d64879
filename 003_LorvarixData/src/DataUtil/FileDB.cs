using System;
using System.IO;

namespace Lorvarix.Data.DataUtil
{
    /// <summary>
    /// 本地数据目录: where the program keeps its data files (config, word lists, markers).
    /// </summary>
    public static class FileDB
    {
        /// <summary>
        /// The program's Data folder, ending with a directory separator.
        /// </summary>
        public static string SaveDirectory
        {
            get
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
