using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dorneno.Kcs.Availability.GroupWise;

namespace Kcs.Users.Tests
{
    /// <summary>
    /// A small GroupWise SOAP server on this machine: it signs in one account, keeps each user's
    /// calendar blocks and answers free/busy sessions from them, in the messages of 360's client.
    /// </summary>
    public sealed class GroupWiseServer : IDisposable
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener _listener = new HttpListener();
        readonly string _userName;
        readonly string _password;
        readonly ConcurrentDictionary<int, startFreeBusySessionRequest> _sessions = new ConcurrentDictionary<int, startFreeBusySessionRequest>();
        int _lastSession;

        public GroupWiseServer(string url, string userName, string password)
        {
            _userName = userName;
            _password = password;
            _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        /// <summary>Calendar blocks by email address.</summary>
        public ConcurrentDictionary<string, List<FreeBusyBlock>> Calendars { get; } = new ConcurrentDictionary<string, List<FreeBusyBlock>>(StringComparer.OrdinalIgnoreCase);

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
            var request = XDocument.Load(context.Request.InputStream).Root.Element(XName.Get("Body", Soap)).Elements().First();
            object answer;
            switch (request.Name.LocalName)
            {
                case "loginRequest":
                    var auth = Read<loginRequest>(request).auth as PlainText;
                    answer = auth != null && auth.username == _userName && auth.password == _password
                        ? new loginResponse { session = Guid.NewGuid().ToString("N"), status = new Status { code = 0 } }
                        : new loginResponse { status = Problem(53273, "Invalid user name or password", auth?.username) };
                    break;
                case "startFreeBusySessionRequest":
                    var start = Read<startFreeBusySessionRequest>(request);
                    var id = System.Threading.Interlocked.Increment(ref _lastSession);
                    _sessions[id] = start;
                    var unknown = start.users.Where(u => u != null && !Calendars.ContainsKey(u.email)).Select(u => u.email).ToList();
                    answer = new startFreeBusySessionResponse
                    {
                        freeBusySessionId = id,
                        status = unknown.Any() ? Problem(53505, "Unknown user", unknown.ToArray()) : new Status { code = 0 },
                    };
                    break;
                case "getFreeBusyRequest":
                    var session = _sessions[int.Parse(Read<getFreeBusyRequest>(request).freeBusySessionId)];
                    var infos = session.users.Where(u => u != null && Calendars.ContainsKey(u.email)).Select(u => new FreeBusyInfo
                    {
                        email = u.email,
                        blocks = Calendars[u.email].Where(b => b.endDate > session.startDate && b.startDate < session.endDate).ToArray(),
                    }).ToArray();
                    answer = new getFreeBusyResponse
                    {
                        freeBusyInfo = infos,
                        freeBusyStats = new FreeBusyStats { responded = infos.Length, total = infos.Length },
                        status = new Status { code = 0 },
                    };
                    break;
                case "closeFreeBusySessionRequest":
                    _sessions.TryRemove(Read<closeFreeBusySessionRequest>(request).freeBusySessionId, out _);
                    answer = new closeFreeBusySessionResponse { status = new Status { code = 0 } };
                    break;
                default:
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                    return;
            }
            var body = new StringBuilder();
            using (var writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("soap", "Envelope", Soap);
                writer.WriteStartElement("soap", "Body", Soap);
                new XmlSerializer(answer.GetType()).Serialize(writer, answer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static T Read<T>(XElement element)
        {
            using (var reader = element.CreateReader())
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        static Status Problem(int code, string description, params string[] elements)
        {
            return new Status
            {
                code = code,
                description = description,
                problems = elements.Select(e => new Dorneno.Kcs.Availability.GroupWise.Problem { code = code, description = description, element = e }).ToArray(),
            };
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
