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
    /// The KvK business register's search API as the KvK connector (321) calls it, on 127.0.0.1:
    /// it keeps the companies it is given and answers "/v2/zoeken?naam=" with those whose name
    /// contains the query; a call without the API key is refused.
    /// </summary>
    public sealed class KvkRegister : IDisposable
    {
        public const string ApiKey = "kvk-test-key";
        readonly HttpListener _listener = new HttpListener();
        readonly List<Dictionary<string, object>> _companies = new List<Dictionary<string, object>>();

        public string ApiUrl { get; }

        public KvkRegister()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            ApiUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/api";
            probe.Stop();
            _listener.Prefixes.Add(ApiUrl + "/");
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public void Add(string kvkNumber, string name, string city)
        {
            lock (_companies)
            {
                _companies.Add(new Dictionary<string, object>
                {
                    ["kvkNummer"] = kvkNumber,
                    ["naam"] = name,
                    ["type"] = "hoofdvestiging",
                    ["adres"] = new { binnenlandsAdres = new { type = "bezoekadres", straatnaam = "Markt", plaats = city } },
                });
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
            if (context.Request.Headers["apikey"] != ApiKey)
            {
                context.Response.StatusCode = 401;
                context.Response.Close();
                return;
            }
            var name = context.Request.QueryString["naam"] ?? "";
            List<Dictionary<string, object>> found;
            lock (_companies)
            {
                found = _companies.Where(c => ((string)c["naam"]).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { pagina = 1, totaal = found.Count, resultaten = found }));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose() => _listener.Close();
    }
}
