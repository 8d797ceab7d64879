namespace WinCommon.Util
{
    /// <summary>
    /// 表格分页大小: the page sizes the pagers offer, the first being the default.
    /// </summary>
    public static class DataGridViewPageSize
    {
        public static readonly int[] PageSizeList = { 20, 50, 100 };
    }
}
