using System;
using System.Net;

namespace WinCommon
{
    /// <summary>
    /// A WebClient whose requests time out after Timeout milliseconds.
    /// </summary>
    public class WebClient : System.Net.WebClient
    {
        public int Timeout { get; set; } = 30000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            return request;
        }
    }
}
