// Stand-in for the JCC appointment web API, which is not served here: signs in the one client it
// knows (OAuth2 client credentials at /connect/token), keeps the appointment sessions the JCC
// connector (154) requests with their customer parameters, plans a session's appointment when its
// planning page is opened with a time, and answers the appointments from what it keeps, on
// http://127.0.0.1:port/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Jcc
{
    /// <summary>
    /// /connect/token; /requestappointment (POST, PUT: the session's planning page; DELETE: the
    /// appointment cancelled), all with the token; /plan?session={id}&amp;start=..&amp;minutes=..
    /// (the page where the customer picks a time); /appointment?id={id}.
    /// </summary>
    public sealed class JccApi : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly Dictionary<string, JObject> _appointments = new Dictionary<string, JObject>();
        readonly HashSet<string> _tokens = new HashSet<string>();
        readonly string _clientId, _clientSecret;

        public JccApi(int port, string clientId, string clientSecret)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                object answer;
                lock (_appointments)
                {
                    try { answer = Answer(context.Request); } catch (Exception) { answer = null; }
                }
                if (answer == null)
                {
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                    continue;
                }
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        object Answer(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath.TrimEnd('/');
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            if (path == "/connect/token")
            {
                var basic = Encoding.UTF8.GetString(Convert.FromBase64String((request.Headers["Authorization"] ?? "Basic ").Substring(6)));
                if (basic != _clientId + ":" + _clientSecret) return null;
                var token = Guid.NewGuid().ToString("N");
                _tokens.Add(token);
                return new { access_token = token, token_type = "Bearer", expires_in = 3600 };
            }
            if (path == "/plan")
            {
                var planned = _appointments[request.QueryString["session"]];
                var start = DateTime.Parse(request.QueryString["start"]);
                planned["startDateTime"] = start.ToString("s");
                planned["endDateTime"] = start.AddMinutes(int.Parse(request.QueryString["minutes"] ?? "15")).ToString("s");
                return planned;
            }
            if (!_tokens.Contains((request.Headers["Authorization"] ?? "").Replace("Bearer ", ""))) return null;
            if (path == "/requestappointment")
            {
                var payload = JObject.Parse(body);
                var session = (string)payload["sessionId"];
                if (request.HttpMethod == "DELETE") return _appointments.Remove(session) ? "" : null;
                var parameters = (payload["parameters"] as JArray ?? new JArray()).ToDictionary(p => (string)p["key"], p => (string)p["value"]);
                if (!_appointments.TryGetValue(session, out var appointment))
                {
                    appointment = _appointments[session] = new JObject { ["number"] = session, ["creationDateTime"] = DateTime.Now.ToString("s") };
                }
                appointment["customerList"] = new JArray(new JObject(parameters.Select(p => new JProperty(p.Key.Replace("Customer.", ""), p.Value))));
                return Url + "plan?session=" + Uri.EscapeDataString(session);
            }
            if (path == "/appointment" && request.HttpMethod == "GET")
            {
                return _appointments.TryGetValue(request.QueryString["id"] ?? "", out var found) ? found : null;
            }
            return null;
        }

        public void Dispose() => _listener.Close();
    }
}
