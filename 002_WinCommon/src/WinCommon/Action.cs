namespace WinCommon
{
    /// <summary>
    /// A three-argument callback, as the error report posts with.
    /// </summary>
    public delegate void Action<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);
}
