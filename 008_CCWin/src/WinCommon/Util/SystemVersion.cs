namespace WinCommon.Util
{
    /// <summary>
    /// Windows versions as MachineInfo.GetSystemVersion reads them from ntdll.dll.
    /// </summary>
    public enum SystemVersion
    {
        Unknown,
        Win2000,
        WinXP,
        Win2003,
        WinVista,
        Win7,
        Win8,
        Win81,
        Win10,
        /// <summary>
        /// Another name of Win7, as the crawler's TLS retry asks for it.
        /// </summary>
        Seven = Win7
    }
}
