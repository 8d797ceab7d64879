namespace WinCommon.Common
{
    public static class StringHelper
    {
        /// <summary>Trimmed text; null becomes "".</summary>
        public static string Trim(string value)
        {
            return value == null ? "" : value.Trim();
        }
    }
}
