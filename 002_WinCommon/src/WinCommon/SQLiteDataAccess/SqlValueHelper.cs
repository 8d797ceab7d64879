namespace WinCommon.SQLiteDataAccess
{
    public static class SqlValueHelper
    {
        /// <summary>
        /// A value safe inside a single-quoted SQL literal: quotes doubled, null as "".
        /// </summary>
        public static string GetLegalValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
