/*
 * Bundles the three strings of one keyword-detection request (search engine, keyword and URL), all
 * still settable after construction.
 */
namespace Lorvarix.Data.Model.KeyWordDetection
{
    public class KeywordDetectionRequestInfo
    {
        private string keyWord;
        private string searchEngine;
        private string url;

        /// <summary>
        /// The arguments go in the order engine, keyword, then URL. The third argument fills Url
        /// whatever engine is given, and null values are stored without checks.
        /// </summary>
        public KeywordDetectionRequestInfo(string searchEngine,string keyWord,string baiduUrl)
        {
            this.SearchEngine = searchEngine;
            this.KeyWord = keyWord;
            this.Url = baiduUrl;
        }
        public string KeyWord
        {
            get { return keyWord; }
            set { keyWord = value; }
        }
        public string SearchEngine
        {
            get { return searchEngine; }
            set { searchEngine = value; }
        }
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
    }
}
