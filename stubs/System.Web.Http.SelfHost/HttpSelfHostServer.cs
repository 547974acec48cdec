// Stand-in for System.Web.Http.SelfHost, which is not served here: listens on HttpListener at the configuration's base address and hands every request on to Web API's own HttpServer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace System.Web.Http.SelfHost
{
    public sealed class HttpSelfHostServer : HttpServer
    {
        private readonly HttpSelfHostConfiguration _configuration;
        private HttpListener _listener;

        public HttpSelfHostServer(HttpSelfHostConfiguration configuration)
            : base(configuration)
        {
            _configuration = configuration;
        }

        public Task OpenAsync()
        {
            Uri baseAddress = _configuration.BaseAddress;
            _listener = new HttpListener();
            // Any host name is answered on the base address's port and path, as the self-host's
            // default (strong wildcard) host name comparison does.
            _listener.Prefixes.Add(baseAddress.Scheme + "://+:" + baseAddress.Port + baseAddress.AbsolutePath.TrimEnd('/') + "/");
            _listener.Start();
            Task.Run(() => ListenAsync(_listener));
            return Task.FromResult(0);
        }

        public Task CloseAsync()
        {
            if (_listener != null)
            {
                _listener.Close();
                _listener = null;
            }
            return Task.FromResult(0);
        }

        private async Task ListenAsync(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // The listener was closed.
                    return;
                }
                var ignored = Task.Run(() => ProcessAsync(context));
            }
        }

        private async Task ProcessAsync(HttpListenerContext context)
        {
            try
            {
                using (var invoker = new HttpMessageInvoker(this, false))
                using (HttpRequestMessage request = ToRequest(context.Request))
                using (HttpResponseMessage response = await invoker.SendAsync(request, CancellationToken.None).ConfigureAwait(false))
                {
                    context.Response.StatusCode = (int)response.StatusCode;
                    if (!string.IsNullOrEmpty(response.ReasonPhrase))
                        context.Response.StatusDescription = response.ReasonPhrase;
                    CopyHeaders(response.Headers, context.Response);
                    byte[] body = new byte[0];
                    if (response.Content != null)
                    {
                        CopyHeaders(response.Content.Headers, context.Response);
                        body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    }
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
            }
            catch (Exception)
            {
                context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
            }
            finally
            {
                context.Response.Close();
            }
        }

        private static HttpRequestMessage ToRequest(HttpListenerRequest source)
        {
            var request = new HttpRequestMessage(new HttpMethod(source.HttpMethod), source.Url);
            if (source.HasEntityBody)
                request.Content = new StreamContent(source.InputStream);
            foreach (string name in source.Headers.AllKeys)
            {
                string[] values = source.Headers.GetValues(name);
                if (!request.Headers.TryAddWithoutValidation(name, values) && request.Content != null)
                    request.Content.Headers.TryAddWithoutValidation(name, values);
            }
            return request;
        }

        private static void CopyHeaders(IEnumerable<KeyValuePair<string, IEnumerable<string>>> headers, HttpListenerResponse target)
        {
            foreach (var header in headers)
            {
                // The listener writes these itself from the body it is given.
                if (string.Equals(header.Key, "Content-Length", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(header.Key, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    target.ContentType = string.Join(", ", header.Value);
                else
                    target.Headers.Add(header.Key, string.Join(", ", header.Value));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CloseAsync();
            base.Dispose(disposing);
        }
    }
}
