/*
 * Fetches a page through the request that HttpWebRequestHelper builds, decoding the body as UTF-8
 * and copying any Set-Cookie header into a SpiderResponse; failures are reported through its
 * HttpStatusCode instead of being thrown.
 */
using System;
using System.Runtime;
using System.Security.Permissions;

namespace WinCommon.Crawler
{
    public class CookieCrawler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SpiderResponse Crawl(SpiderRequest spiderRequest)
        {
			System.Net.HttpWebResponse webResponse = null;
			SpiderResponse spiderResponse = new SpiderResponse();
			try
			{
				webResponse = ((System.Net.HttpWebResponse)HttpWebRequestHelper.GetHttpWebRequest(spiderRequest).GetResponse());
				// On OK, HttpStatusCode is left at whatever SpiderResponse starts with; only other
				// status codes are copied.
				if (webResponse.StatusCode != System.Net.HttpStatusCode.OK)
				{
					spiderResponse.HttpStatusCode = Convert.ToInt16(webResponse.StatusCode);
				}
				using (System.IO.StreamReader streamReader = new System.IO.StreamReader(webResponse.GetResponseStream(), System.Text.Encoding.UTF8))
				{
					spiderResponse.HtmlCode = streamReader.ReadToEnd();
				}
				if ((webResponse.Headers["set-cookie"] != null) && ( webResponse.Headers["set-cookie"].ToString().Length > 0))
				{
					spiderResponse.Cookie = webResponse.Headers["set-cookie"].ToString();
				}
			}
			catch (System.Net.WebException webExp)
			{
				System.Net.HttpWebResponse response = ((System.Net.HttpWebResponse)webExp.Response);
				if (response != null)
				{
					spiderResponse.HttpStatusCode = Convert.ToInt16(response.StatusCode);
				}
				else
				{
					// With no HTTP response available, the numeric WebExceptionStatus value is
					// stored in place of an HTTP code.
					spiderResponse.HttpStatusCode = Convert.ToInt16(webExp.Status);
				}
				if (response != null)
				{
					response.Close();
				}
			}
			catch (System.Exception)
			{
				// Any other exception is reported as -2.
				spiderResponse.HttpStatusCode = -2;
			}
			finally
			{
				// This close runs on success and failure alike, so the response is released even
				// when reading the body throws.
				if (webResponse != null)
				{
					webResponse.Close();
				}
			}
			return spiderResponse;
        }
    }
}
