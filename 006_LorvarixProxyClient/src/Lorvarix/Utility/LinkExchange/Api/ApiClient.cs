using System;
using System.IO;
using System.Net;
using System.Text;
using Lorvarix.ProxyClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WinCommon.Util;

namespace Lorvarix.Utility.LinkExchange.Api
{
    /// <summary>
    /// HTTP client of the link-exchange service: POSTs the request as JSON to
    /// {ApiUrl}api/{Class}/{Method} and reads {"Success":…, "ErrMsg":…, "Data":…}. The address
    /// comes from the program's config (LorvarixHttpApiConfig).
    /// </summary>
    internal static class ApiClient
    {
        public static T Post<T>(string action, object request)
        {
            string errMsg = "";
            return Post<T>(action, request, ref errMsg);
        }

        /// <summary>
        /// The Data of a successful answer; on failure errMsg gets the service's message (or the
        /// network error) and the default of T is returned.
        /// </summary>
        public static T Post<T>(string action, object request, ref string errMsg)
        {
            var config = LorvarixHttpApiConfig.HttpApiConfig;
            if (string.IsNullOrEmpty(config.ApiUrl))
            {
                errMsg = "未配置接口地址";
                return default(T);
            }
            try
            {
                var webRequest = (HttpWebRequest)WebRequest.Create(config.ApiUrl + "api/" + action);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json; charset=utf-8";
                webRequest.Timeout = config.Timeout;
                webRequest.Proxy = null;
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
                webRequest.ContentLength = body.Length;
                using (Stream stream = webRequest.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                string text;
                using (var response = (HttpWebResponse)webRequest.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                JObject result = JObject.Parse(text);
                if (!(bool)result["Success"])
                {
                    errMsg = (string)result["ErrMsg"] ?? "";
                    return default(T);
                }
                JToken data = result["Data"];
                return data == null || data.Type == JTokenType.Null ? default(T) : data.ToObject<T>();
            }
            catch (Exception ex) when (ex is WebException || ex is IOException || ex is JsonException || ex is InvalidCastException)
            {
                errMsg = "网络请求失败：" + ex.Message;
                LogHelper.Warn("api " + action + ": " + ex.Message);
                return default(T);
            }
        }
    }
}
