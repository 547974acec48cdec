// Stand-in for the Corsa document management web service (CORSA72WS, namespace http://bct.nl), which is not served here: keeps the relations, documents and files it is given, opens sessions for the one account it knows (Connect sets the session cookie, Connected checks it) and answers QueryExecute/QueryExecute2, GetFileVersion2 and GetFileVersion from what it keeps.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Corsa.WebService
{
    /// <summary>
    /// Answers SOAP 1.1 and 1.2 posts on http://127.0.0.1:port/ (any path). The operation is the
    /// first element of the body; the answer uses the request's envelope.
    /// </summary>
    public class CorsaWebService : IDisposable
    {
        public static readonly XNamespace Bct = "http://bct.nl";
        private readonly Dictionary<string, CorsaObject> objects = new Dictionary<string, CorsaObject>();
        private readonly HashSet<string> sessions = new HashSet<string>();
        private readonly List<string> operations = new List<string>();
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread worker;
        private readonly string userName;
        private readonly string password;

        public CorsaWebService(int port, string userName, string password)
        {
            this.userName = userName;
            this.password = password;
            Url = "http://127.0.0.1:" + port + "/CORSA72WS.asmx";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true };
            worker.Start();
        }

        public string Url { get; }

        /// <summary>The operations called so far, in order.</summary>
        public List<string> Operations
        {
            get { lock (operations) return operations.ToList(); }
        }

        /// <summary>Keeps a relation (object type P) with its citizen service number (reference BRSpSOFI).</summary>
        public void AddRelation(string id, string bsn)
        {
            Keep(new CorsaObject("P", id, new Dictionary<string, string> { ["BRSpSOFI"] = bsn }));
        }

        /// <summary>Keeps a document (object type S) of a relation, with its file.</summary>
        public void AddDocument(string id, string relationId, string kind, string subject, string name, string extension, DateTime versionDate, byte[] content)
        {
            Keep(new CorsaObject("S", id, new Dictionary<string, string>
            {
                ["PersRelatie"] = relationId,
                ["soort_id"] = kind,
                ["onderwerp"] = subject,
                ["reg_datum"] = versionDate.ToString("yyyy-MM-dd"),
                ["DocNaam"] = name,
                ["LaatsteVersieExt"] = extension,
                ["zkdocid"] = id,
                ["zkdoctyp"] = kind,
                ["poststuk_id"] = id,
                ["SoortOms"] = kind,
                ["Versiedat"] = versionDate.ToString("yyyy-MM-dd HH:mm:ss"),
            }) { Content = content, VersionDate = versionDate });
        }

        private void Keep(CorsaObject o)
        {
            lock (objects) objects[o.Type + "|" + o.Id] = o;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    var bytes = Encoding.UTF8.GetBytes(ex.Message);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XDocument request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                request = XDocument.Parse(reader.ReadToEnd());
            var envelope = request.Root.Name.Namespace;
            var operation = request.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
            lock (operations) operations.Add(operation.Name.LocalName);
            var cookie = context.Request.Cookies["ASP.NET_SessionId"];
            bool connected;
            lock (sessions) connected = cookie != null && sessions.Contains(cookie.Value);

            object[] answer;
            switch (operation.Name.LocalName)
            {
                case "Connect":
                    var ok = Field(operation, "UserName") == userName && Field(operation, "Password") == password;
                    if (ok)
                    {
                        var session = Guid.NewGuid().ToString("N");
                        lock (sessions) sessions.Add(session);
                        context.Response.AppendHeader("Set-Cookie", "ASP.NET_SessionId=" + session + "; path=/");
                    }
                    answer = new object[] { Element("ConnectResult", ok), Element("LastError", ok ? "" : "Invalid user name or password") };
                    break;
                case "Connected":
                    answer = new object[] { Element("ConnectedResult", connected) };
                    break;
                case "QueryExecute":
                case "QueryExecute2":
                    answer = connected ? Query(operation) : NotConnected(operation.Name.LocalName + "Result", null);
                    break;
                case "GetFileVersion":
                case "GetFileVersion2":
                    answer = connected ? FileVersion(operation) : NotConnected(operation.Name.LocalName + "Result", false);
                    break;
                default:
                    throw new NotSupportedException(operation.Name.LocalName);
            }

            var response = new XDocument(new XElement(envelope + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", envelope.NamespaceName),
                new XElement(envelope + "Body", new XElement(Bct + (operation.Name.LocalName + "Response"), answer))));
            context.Response.ContentType = (envelope.NamespaceName.Contains("2003") ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
            var bytes = Encoding.UTF8.GetBytes(response.Declaration + response.ToString(SaveOptions.DisableFormatting));
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static object[] NotConnected(string result, object value)
        {
            return new object[] { value == null ? null : Element(result, value), Element("LastError", "Not connected") };
        }

        /// <summary>
        /// The objects of the asked type whose fields equal every condition's value (rubric id =
        /// field name); one column per result item (by its value, the field name), or the ids only.
        /// </summary>
        private object[] Query(XElement operation)
        {
            var type = Field(operation, "ObjectType");
            var conditions = Child(operation, "QueryItems")?.Elements().Select(i => (Field(i, "RubricID"), Field(i, "Value"))).ToList() ?? new List<(string, string)>();
            var resultItems = Child(operation, "ResultItems")?.Elements().Select(i => Field(i, "Value")).ToList() ?? new List<string>();
            int.TryParse(Field(operation, "MaxResult"), out var max);
            List<CorsaObject> found;
            lock (objects)
                found = objects.Values.Where(o => o.Type == type && conditions.All(c => o.Fields.TryGetValue(c.Item1, out var v) && v == c.Item2)).OrderBy(o => o.Id).ToList();
            if (max > 0) found = found.Take(max).ToList();

            var table = new DataTable("QueryResult");
            var columns = resultItems.Count == 0 ? new List<string> { "ID" } : resultItems;
            foreach (var column in columns.Distinct())
                table.Columns.Add(column, typeof(string));
            foreach (var o in found)
                table.Rows.Add(columns.Distinct().Select(c => c == "ID" ? o.Id : (o.Fields.TryGetValue(c, out var v) ? v : null)).ToArray<object>());
            table.AcceptChanges();

            var result = new XDocument();
            using (var writer = result.CreateWriter())
                new XmlSerializer(typeof(DataTable), new XmlRootAttribute(operation.Name.LocalName + "Result") { Namespace = Bct.NamespaceName }).Serialize(writer, table);
            return new object[] { result.Root, Element("LastError", "") };
        }

        private object[] FileVersion(XElement operation)
        {
            CorsaObject o;
            lock (objects) objects.TryGetValue(Field(operation, "ObjectType") + "|" + Field(operation, "ObjectID"), out o);
            var name = operation.Name.LocalName;
            if (o == null || o.Content == null)
                return new object[] { Element(name + "Result", false), Element("LastError", "Object not found") };
            var info = new XElement(Bct + "VersionInfo",
                Element("DocumentName", o.Fields["DocNaam"]),
                Element("FileExtension", o.Fields["LaatsteVersieExt"]),
                Element("VersionDate", o.VersionDate.ToString("dd/MM/yy")));
            return name == "GetFileVersion"
                ? new object[] { Element(name + "Result", true), Element("FileBytes", Convert.ToBase64String(o.Content)), info, Element("LastError", "") }
                : new object[] { Element(name + "Result", true), Element("FileName", o.Fields["DocNaam"] + o.Fields["LaatsteVersieExt"]), info, Element("LastError", "") };
        }

        private static XElement Element(string name, object value)
        {
            return new XElement(Bct + name, value is bool b ? (b ? "true" : "false") : value);
        }

        private static XElement Child(XElement parent, string name)
        {
            return parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static string Field(XElement parent, string name)
        {
            return Child(parent, name)?.Value;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private class CorsaObject
        {
            public CorsaObject(string type, string id, Dictionary<string, string> fields)
            {
                Type = type;
                Id = id;
                Fields = fields;
            }

            public string Type { get; }
            public string Id { get; }
            public Dictionary<string, string> Fields { get; }
            public byte[] Content { get; set; }
            public DateTime VersionDate { get; set; }
        }
    }
}
