/*
 * Splits one robots.txt line into an instruction name and its value. Both stay "" for an empty
 * line, a comment-only line, or a line without a colon.
 */
namespace WinCommon.Crawler
{
    /// <summary>
    /// One robots.txt line, "Instruction: value", with any # comment removed.
    /// </summary>
    public class RobotInstruction
    {
        public RobotInstruction(string line)
        {
            Instruction = "";
            UrlOrAgent = "";
            if (string.IsNullOrEmpty(line))
            {
                return;
            }
            // The comment is cut off before searching for the colon, so a colon inside a comment
            // is never used.
            int hash = line.IndexOf('#');
            if (hash >= 0)
            {
                line = line.Substring(0, hash);
            }
            int colon = line.IndexOf(':');
            if (colon < 0)
            {
                return;
            }
            Instruction = line.Substring(0, colon).Trim();
            UrlOrAgent = line.Substring(colon + 1).Trim();
        }

        public string Instruction { get; private set; }

        public string UrlOrAgent { get; private set; }
    }
}
