using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Kcs.SocialMedia.Tests
{
    /// <summary>
    /// The WhatsApp messaging gateway in place of the real one: keeps every message posted to it
    /// (the connector's reply JSON: <c>messages.msg[]</c> with from, to and the conversation) under
    /// a reference of its own and answers with that reference, as the connector reads it
    /// (<c>errorCode</c> 0, <c>messages[0].reference</c>).
    /// </summary>
    public sealed class WhatsAppApiStandIn : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        long _next = 5000;
        public readonly ConcurrentDictionary<string, JObject> Sent = new ConcurrentDictionary<string, JObject>();
        public string BaseUrl { get; }

        public WhatsAppApiStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            BaseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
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
            JObject body;
            try
            {
                var text = new StreamReader(context.Request.InputStream).ReadToEnd();
                // Refused as the gateway refuses it when it is not strict JSON (a trailing comma).
                new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject(text);
                var posted = JObject.Parse(text);
                var answered = new JArray();
                foreach (JObject msg in (JArray)posted["messages"]["msg"])
                {
                    var reference = "wa-" + System.Threading.Interlocked.Increment(ref _next);
                    Sent[reference] = msg;
                    answered.Add(new JObject { ["to"] = msg["to"][0]["number"], ["status"] = "Accepted", ["reference"] = reference });
                }
                body = new JObject { ["errorCode"] = 0, ["messages"] = answered };
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 400;
                body = new JObject { ["errorCode"] = 999, ["details"] = ex.Message };
            }
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
