/*
 * Checks whether a text is made only of the ASCII digits 0 to 9.
 */
namespace WinCommon.Util
{
    public static class Validator
    {
        /// <summary>True for a whole number of digits only.</summary>
        public static bool IsNum(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char c in text)
            {
                // Any other character fails, so "-5", "1.5", " 7" and "12a" all give false.
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }
    }
}
