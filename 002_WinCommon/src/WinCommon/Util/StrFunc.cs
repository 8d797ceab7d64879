namespace WinCommon.Util
{
    public static class StrFunc
    {
        /// <summary>
        /// The display length of a text: characters outside ASCII (Chinese and the like) count
        /// 2, the others 1.
        /// </summary>
        public static int GetStrLength(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            int length = 0;
            foreach (char c in text)
            {
                length += c > 0x7F ? 2 : 1;
            }
            return length;
        }
    }
}
