// Stand-in for the national portal's request API (DSO), which is not served here: on an
// HttpListener prefix (the DSOApiUrl setting, pointing at this machine) it keeps the requests it is
// sent (PUT organizations/{org}/requests/{id}, the request's zip package), lists them (GET requests),
// hands a package out (GET organizations/{org}/requests/{id}) and removes it (DELETE ...).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace DsoServers
{
    public sealed class DsoPortal : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly string _prefix;

        /// <summary>The waiting requests, by "org/id".</summary>
        public ConcurrentDictionary<string, byte[]> Requests { get; } = new ConcurrentDictionary<string, byte[]>();

        /// <summary>Serves the request API under the prefix, e.g. http://127.0.0.1:9181/dso/.</summary>
        public DsoPortal(string prefix)
        {
            _prefix = prefix;
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        void Answer(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return;
            }
            _listener.BeginGetContext(Answer, null);
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Write(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
            }
        }

        void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.Substring(new Uri(_prefix).AbsolutePath.Length).Trim('/');
            var parts = path.Split('/').Select(Uri.UnescapeDataString).ToArray();
            var method = context.Request.HttpMethod;
            if (parts.Length == 1 && parts[0] == "requests" && method == "GET")
            {
                var list = Requests.Keys.Select(k => k.Split('/')).Select(k => new { OrganizationId = k[0], RequestId = k[1] });
                Write(context.Response, 200, "application/json", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(list)));
                return;
            }
            if (parts.Length == 4 && parts[0] == "organizations" && parts[2] == "requests")
            {
                var key = parts[1] + "/" + parts[3];
                switch (method)
                {
                    case "PUT":
                        using (var body = new MemoryStream())
                        {
                            context.Request.InputStream.CopyTo(body);
                            Requests[key] = body.ToArray();
                        }
                        Write(context.Response, 201, null, null);
                        return;
                    case "GET":
                        if (Requests.TryGetValue(key, out var package))
                        {
                            Write(context.Response, 200, "application/zip", package);
                            return;
                        }
                        break;
                    case "DELETE":
                        if (Requests.TryRemove(key, out _))
                        {
                            Write(context.Response, 204, null, null);
                            return;
                        }
                        break;
                }
            }
            Write(context.Response, 404, null, null);
        }

        internal static void Write(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            if (contentType != null)
            {
                response.ContentType = contentType;
            }
            if (body != null)
            {
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
