using System;

namespace Lorvarix.Utility.Common
{
    public static class FileSuffixValidator
    {
        /// <summary>True when the file name ends with the suffix (any case).</summary>
        public static bool FileSuffixCheck(string filePath, string suffix)
        {
            return !string.IsNullOrEmpty(filePath) && filePath.EndsWith(suffix, StringComparison.OrdinalIgnoreCase);
        }
    }
}
