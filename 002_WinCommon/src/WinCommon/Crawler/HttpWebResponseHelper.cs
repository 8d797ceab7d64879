/*
 * Reads a whole response into memory and decodes it to text. The charset is chosen in this order:
 * the Content-Type header, then a meta charset in the first 4096 bytes, then the given default or
 * UTF-8. A charset name the runtime does not know is ignored, and the earlier choice is kept.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WinCommon.Crawler
{
    public static class HttpWebResponseHelper
    {
        /// <summary>
        /// Captures the name after "charset=" inside a meta tag, allowing spaces and an optional
        /// quote. This matches both `&lt;meta charset="x"&gt;` and the http-equiv content form.
        /// </summary>
        private static readonly Regex MetaCharset = new Regex(@"<meta[^>]+charset\s*=\s*[""']?\s*([\w-]+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// The response body as text. With autoEncode the charset comes from the Content-Type
        /// header, else from the page's meta tag, else the default encoding.
        /// </summary>
        public static string GetResponseHtmlCode(HttpWebResponse response, bool autoEncode, Encoding defaultEncoding)
        {
            byte[] bytes;
            // The body is buffered as bytes first, so it can be searched for a meta tag and then
            // decoded once.
            using (Stream stream = response.GetResponseStream())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                bytes = ms.ToArray();
            }
            Encoding encoding = defaultEncoding ?? Encoding.UTF8;
            if (autoEncode)
            {
                string charset = response.CharacterSet;
                // The header charset counts only when the raw ContentType names one; otherwise the
                // page itself is searched.
                if (string.IsNullOrEmpty(charset) || (response.ContentType ?? "").IndexOf("charset", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    // Only a prefix is scanned: a 10000-byte page is searched in bytes 0 to 4095.
                    // Reading it as ASCII is enough for the tag, because bytes above 127 only
                    // become '?'.
                    Match m = MetaCharset.Match(Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 4096)));
                    charset = m.Success ? m.Groups[1].Value : null;
                }
                if (!string.IsNullOrEmpty(charset))
                {
                    try
                    {
                        // GetEncoding throws ArgumentException for an unknown name; the empty
                        // catch keeps the previous encoding.
                        encoding = Encoding.GetEncoding(charset);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
            return encoding.GetString(bytes);
        }
    }
}
