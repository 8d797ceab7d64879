/*
 * Turns short status codes into Chinese display labels, where the two negative constants and zero
 * get fixed text and any other code is shown as its number. The second class holds fixed label
 * strings for a redirect and a non-page result.
 */
namespace WinCommon.Const
{
    public class HttpCodeException
    {
        public const short NoWebPage = -1;
        public const short DownLoadException = -2;

        /// <summary>
        /// 根据错误码获取对应的错误描述
        /// </summary>
        public static string GetHttpCodeDes(short httpCode)
        {
            // Any code not matched below keeps this default, so 404 returns "404".
            string strHttpCodeDes = httpCode.ToString();

            switch (httpCode)
            {
                case NoWebPage:
                    strHttpCodeDes = "非网页";
                    break;
                case DownLoadException:
                    strHttpCodeDes = "下载异常";
                    break;
                // Zero has no named constant but still gets its own label.
                case 0:
                    strHttpCodeDes = "空白";
                    break;
            }

            return strHttpCodeDes;
        }
    }

    public class HttpErrCode
    {
        public const string Redirect = "网页重定向";
        /// <summary>
        /// The same text that GetHttpCodeDes returns for -1.
        /// </summary>
        public const string NoWebPage = "非网页";
    }
}
