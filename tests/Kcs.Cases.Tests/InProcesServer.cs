using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The InProces case system's API as the InProces connector (072) calls it, on 127.0.0.1: it
    /// keeps the cases it is given and answers a case by its key ("/api/zaak/{ID}") and the case's
    /// handling memos ("/api/zaak-behandeling?search=[bronsleutel]="{ID}""); an unknown key is
    /// answered 404.
    /// </summary>
    public sealed class InProcesServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<Dictionary<string, object>> _cases = new List<Dictionary<string, object>>();

        public string ApiUrl { get; }

        public InProcesServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            ApiUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/api";
            probe.Stop();
            _listener.Prefixes.Add(ApiUrl + "/");
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public void Add(string key, string subject, string caseType, string sender)
        {
            lock (_cases)
            {
                _cases.Add(new Dictionary<string, object>
                {
                    ["sleutel"] = key,
                    ["betreft"] = subject,
                    ["onderwerp"] = caseType,
                    ["afzender"] = sender,
                    ["afhandelingsstatus"] = "In behandeling",
                    ["_creation_date"] = "2026-12-01T09:00:00",
                    ["memos"] = new[] { new Dictionary<string, object> { ["_creation_date"] = "2026-12-02T10:00:00", ["doelnaam"] = "Team", ["behandelmemoonderwerp"] = "Intake", ["behandelmemotekst"] = "Received: " + subject } },
                });
            }
        }

        Dictionary<string, object> Find(string key)
        {
            lock (_cases)
            {
                return _cases.FirstOrDefault(c => string.Equals((string)c["sleutel"], key, StringComparison.OrdinalIgnoreCase));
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
            object answer = null;
            var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            if (path.StartsWith("/api/zaak/", StringComparison.Ordinal))
            {
                var found = Find(path.Substring("/api/zaak/".Length));
                answer = found?.Where(p => p.Key != "memos").ToDictionary(p => p.Key, p => p.Value);
            }
            else if (path == "/api/zaak-behandeling")
            {
                var key = (context.Request.QueryString["search"] ?? "").Split('"');
                answer = key.Length > 1 ? Find(key[1])?["memos"] ?? new object[0] : new object[0];
            }
            if (answer == null)
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose() => _listener.Close();
    }
}
