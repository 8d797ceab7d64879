using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LinkExchangeServer
{
    /// <summary>
    /// Thrown by a call that the service refuses; the client gets it as ErrMsg.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Answers POST /api/{Class}/{Method} with {"Success", "ErrMsg", "Data"}; other paths go to
    /// the store's pages (GET).
    /// </summary>
    public class ApiServer
    {
        private readonly Store store;
        private readonly HttpListener listener = new HttpListener();
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);

        public ApiServer(Store store)
        {
            this.store = store;
        }

        public void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            stopped.Set();
        }

        public void Wait()
        {
            stopped.WaitOne();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(state => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            string contentType = "application/json; charset=utf-8";
            string text;
            int status = 200;
            try
            {
                if (path.StartsWith("api/"))
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    JToken request = string.IsNullOrWhiteSpace(body) ? new JObject() : JToken.Parse(body);
                    object data;
                    try
                    {
                        data = store.Handle(path.Substring(4), request, context.Request.RemoteEndPoint.Address.ToString());
                        text = JsonConvert.SerializeObject(new { Success = true, ErrMsg = "", Data = data });
                    }
                    catch (ApiException ex)
                    {
                        text = JsonConvert.SerializeObject(new { Success = false, ErrMsg = ex.Message, Data = (object)null });
                    }
                }
                else
                {
                    text = store.Page(path, context.Request.QueryString, out status);
                    contentType = "text/html; charset=utf-8";
                }
            }
            catch (Exception ex)
            {
                status = 500;
                text = ex.ToString();
                contentType = "text/plain; charset=utf-8";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }
}
