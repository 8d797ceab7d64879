/*
 * Reports the .NET Framework 4 version recorded in the registry. When the key or value is absent,
 * or reading it is refused, it falls back to the version of the running runtime.
 */
using System;
using Microsoft.Win32;

namespace WinCommon.Util
{
    public static class ClrVersion
    {
        /// <summary>
        /// The installed .NET Framework version as the registry records it
        /// (NDP\v4\Full\Version), else the running runtime's version.
        /// </summary>
        public static string GetVersionFromRegistry()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                {
                    // OpenSubKey returns null when the key does not exist, for example where no
                    // Framework 4 is installed.
                    object version = key == null ? null : key.GetValue("Version");
                    if (version != null)
                    {
                        return version.ToString();
                    }
                }
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException)
            {
            }
            // On Framework 4.x this is the CLR version, 4.0.30319.x, which does not tell one 4.x
            // release from another.
            return Environment.Version.ToString();
        }
    }
}
