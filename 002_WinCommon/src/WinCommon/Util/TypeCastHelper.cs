namespace WinCommon.Util
{
    /// <summary>类型转换</summary>
    public static class TypeCastHelper
    {
        /// <summary>The number the text holds, or 0 when it holds none.</summary>
        public static int ToInt32(string value)
        {
            int result;
            return int.TryParse((value ?? "").Trim(), out result) ? result : 0;
        }
    }
}
