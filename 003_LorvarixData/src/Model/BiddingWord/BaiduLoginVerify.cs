/*
 * Holds a pair of settable strings, id and val, with no logic or validation.
 */
namespace Lorvarix.Data.Model.BiddingWord
{
    public class BaiduLoginVerify
    {
        public string id { get; set; }
        public string val { get; set; }
    }
}
