/*
 * Holds one keyword-detection result as three strings, all still settable after construction.
 */
namespace Lorvarix.Data.Model.KeyWordDetection
{
    public class KeywordDetectionResponseInfo
    {
        private string shouLu;
        private string url;
        private string word;
        /// <summary>
        /// The constructor names differ from the properties: keyword goes to Word and status to
        /// ShouLu, in the order URL, keyword, status. Values are stored unchecked.
        /// </summary>
        public KeywordDetectionResponseInfo(string url, string keyword, string status)
        {
            this.Url = url;
            this.Word = keyword;
            this.ShouLu = status;
        }
        public string ShouLu
        {
            get { return shouLu; }
            set { shouLu = value; }
        }
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        public string Word
        {
            get { return word; }
            set { word = value; }
        }
    }
}
