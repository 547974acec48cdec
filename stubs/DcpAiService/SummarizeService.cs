// Stand-in for the AI summarize service and its identity server that the SystemComponents AI
// component (147) calls, which are not served here: on an HttpListener prefix (a setting
// pointing at this machine), POST token issues a bearer token for any client credentials, and
// POST summarize, given that token, answers {"summary": ...} with the document's first sentence.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DcpAiService
{
    public sealed class SummarizeService : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();

        /// <summary>Serves token and summarize under the prefix, e.g. http://127.0.0.1:9901/dcp/.</summary>
        public SummarizeService(string prefix)
        {
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public static void Main(string[] args)
        {
            using (new SummarizeService(args.Length > 0 ? args[0] : "http://127.0.0.1:9901/dcp/"))
            {
                Console.Read();
            }
        }

        void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(Answer, null);
            }
            catch (Exception)
            {
                return;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            int status = 200;
            object answer;
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            if (path.EndsWith("/token"))
            {
                var form = System.Web.HttpUtility.ParseQueryString(body);
                if (form["grant_type"] != "client_credentials" || string.IsNullOrEmpty(form["client_id"]))
                {
                    status = 400;
                    answer = new { error = "invalid_client" };
                }
                else
                {
                    var token = Guid.NewGuid().ToString("N");
                    _tokens[token] = form["client_id"];
                    answer = new { access_token = token, token_type = "Bearer", expires_in = 3600 };
                }
            }
            else if (path.EndsWith("/summarize"))
            {
                var authorization = context.Request.Headers["Authorization"] ?? string.Empty;
                if (!authorization.StartsWith("Bearer ") || !_tokens.ContainsKey(authorization.Substring(7)))
                {
                    status = 401;
                    answer = new { error = "invalid_token" };
                }
                else
                {
                    var document = (string)JObject.Parse(body)["document"] ?? string.Empty;
                    answer = new { summary = FirstSentence(document) };
                }
            }
            else
            {
                status = 404;
                answer = new { error = "not_found" };
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static string FirstSentence(string text)
        {
            text = text.Trim();
            int end = text.IndexOfAny(new[] { '.', '!', '?' });
            return end < 0 ? text : text.Substring(0, end + 1);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
