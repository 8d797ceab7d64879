/*
 * Keywords of one site, one list entry each, not comma-joined text.
 */
using System.Collections.Generic;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 网站关键词[响应]
    /// </summary>
    public class LinkMySiteKeyWordsResponseInfo
    {
        public List<string> KeyWords { get; set; }
    }
}
