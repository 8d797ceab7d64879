/*
 * Carries one main pattern string plus a list of further pattern strings.
 */
using System.Collections.Generic;
using Lorvarix.Data.Model;
using WinCommon.Util;

namespace Lorvarix.Plugin
{
    public class Regex_Pattern
    {
        public string MainPattern { get; set; }
        public List<string> PatternList;

        public Regex_Pattern()
        {
            // PatternList starts empty, so it is never null after construction.
            PatternList = new List<string>();
        }
    }
}
