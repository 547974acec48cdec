// Stand-in for the InProces case and document system's web API, which is not served here: keeps
// the cases it is given and the documents uploaded to them, and answers the calls of the InProces
// connectors (072 cases, 519 documents) from what it keeps, on http://127.0.0.1:port/api.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace InProces
{
    /// <summary>
    /// Cases: "/zaak/{ID}" (a case by its key) and "/zaak-behandeling?search=[bronsleutel]="{ID}""
    /// (its handling memos). Documents: "/ingekomendocument/upload?bronsleutel={CASEID}&amp;documenttitel=..&amp;betreft=..&amp;behandelaar=.."
    /// (a posted file, kept as a new document of the case), "/zaakdocumenten/{CASEID}" (the case's
    /// documents), "/document/{ID}" (a document), "/bijlagen/{ID}" (its files) and
    /// "/bestand/{ID}/{n}" (a file's content). Anything unknown is answered 404.
    /// </summary>
    public sealed class InProcesServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<Dictionary<string, object>> _cases = new List<Dictionary<string, object>>();
        readonly List<Document> _documents = new List<Document>();

        public InProcesServer(int port)
        {
            ApiUrl = "http://127.0.0.1:" + port + "/api";
            _listener.Prefixes.Add(ApiUrl + "/");
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public string ApiUrl { get; }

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
                    ["_creation_date"] = DateTime.Now.ToString("s"),
                    ["memos"] = new[] { new Dictionary<string, object> { ["_creation_date"] = DateTime.Now.ToString("s"), ["doelnaam"] = "Team", ["behandelmemoonderwerp"] = "Intake", ["behandelmemotekst"] = "Received: " + subject } },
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

        Document FindDocument(string key)
        {
            lock (_documents)
            {
                return _documents.FirstOrDefault(d => string.Equals(d.Key, key, StringComparison.OrdinalIgnoreCase));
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
            var request = context.Request;
            var path = Uri.UnescapeDataString(request.Url.AbsolutePath).Substring(new Uri(ApiUrl).AbsolutePath.Length);
            var segments = path.Trim('/').Split('/');
            object answer = null;
            byte[] content = null;
            if (segments.Length == 2 && segments[0] == "zaak")
            {
                answer = Find(segments[1])?.Where(p => p.Key != "memos").ToDictionary(p => p.Key, p => p.Value);
            }
            else if (path == "/zaak-behandeling")
            {
                var key = (request.QueryString["search"] ?? "").Split('"');
                answer = key.Length > 1 ? Find(key[1])?["memos"] ?? new object[0] : new object[0];
            }
            else if (path == "/ingekomendocument/upload" && request.HttpMethod == "POST")
            {
                answer = Upload(request);
            }
            else if (segments.Length == 2 && segments[0] == "zaakdocumenten")
            {
                lock (_documents)
                {
                    answer = _documents.Where(d => string.Equals(d.CaseKey, segments[1], StringComparison.OrdinalIgnoreCase)).Select(d => new Dictionary<string, object>
                    {
                        ["doeldocumentnummer"] = d.Key,
                        ["doeldocumenttitel"] = d.Title,
                        ["doelauteurfullname"] = d.Handler,
                        ["doeldocumenttype"] = d.ContentType,
                        ["laatstgewijzigddoor"] = d.Handler,
                        ["doeldocumentdatum"] = d.Created.ToString("s"),
                        ["doelcreatiedatum"] = d.Created.ToString("s"),
                    }).ToList();
                }
            }
            else if (segments.Length == 2 && segments[0] == "document")
            {
                var document = FindDocument(segments[1]);
                answer = document == null ? null : new Dictionary<string, object>
                {
                    ["sleutel"] = document.Key,
                    ["betreft"] = document.Subject,
                    ["_creation_date"] = document.Created.ToString("s"),
                    ["afzender"] = document.Handler,
                    ["eerstebehandelaar"] = new[] { "cn=" + document.Handler + "/ou=InProces" },
                };
            }
            else if (segments.Length == 2 && segments[0] == "bijlagen")
            {
                var document = FindDocument(segments[1]);
                answer = document == null ? null : new Dictionary<string, object>
                {
                    ["sleutel"] = document.Key,
                    ["bijlagenaam"] = new[] { document.FileName },
                    ["bijlagecontenttype"] = new[] { document.ContentType },
                    ["bijlageomschrijving"] = new[] { document.Title },
                    ["bijlagedatumtijd"] = new[] { document.Created.ToString("s") },
                    ["bijlageurl"] = new[] { document.Key + "/1" },
                };
            }
            else if (segments.Length == 3 && segments[0] == "bestand" && segments[2] == "1")
            {
                content = FindDocument(segments[1])?.Content;
            }
            if (answer == null && content == null)
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            var bytes = content ?? Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.ContentType = content == null ? "application/json" : "application/octet-stream";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Keeps the posted file (multipart/form-data, its first part) as a new document of the case in bronsleutel.</summary>
        object Upload(HttpListenerRequest request)
        {
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            var boundary = request.ContentType == null ? null : request.ContentType.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("boundary=", StringComparison.Ordinal));
            if (boundary == null || string.IsNullOrEmpty(request.QueryString["bronsleutel"]))
            {
                return null;
            }
            var text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            var delimiter = "--" + boundary.Substring("boundary=".Length).Trim('"');
            var start = text.IndexOf(delimiter, StringComparison.Ordinal);
            var headersEnd = start < 0 ? -1 : text.IndexOf("\r\n\r\n", start, StringComparison.Ordinal);
            var end = headersEnd < 0 ? -1 : text.IndexOf("\r\n" + delimiter, headersEnd, StringComparison.Ordinal);
            if (end < 0)
            {
                return null;
            }
            var headers = text.Substring(start, headersEnd - start);
            var fileName = headers.Split(new[] { "filename=\"" }, StringSplitOptions.None).Skip(1).Select(s => s.Substring(0, s.IndexOf('"'))).FirstOrDefault() ?? "document";
            lock (_documents)
            {
                var document = new Document
                {
                    Key = "D" + (_documents.Count + 1),
                    CaseKey = request.QueryString["bronsleutel"],
                    Title = request.QueryString["documenttitel"],
                    Subject = request.QueryString["betreft"],
                    Handler = request.QueryString["behandelaar"],
                    FileName = fileName,
                    ContentType = fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? "application/pdf" : "application/octet-stream",
                    Created = DateTime.Now,
                    Content = body.Skip(headersEnd + 4).Take(end - headersEnd - 4).ToArray(),
                };
                _documents.Add(document);
                return new Dictionary<string, object> { ["sleutel"] = document.Key };
            }
        }

        public void Dispose() => _listener.Close();

        sealed class Document
        {
            public string Key, CaseKey, Title, Subject, Handler, FileName, ContentType;
            public DateTime Created;
            public byte[] Content;
        }
    }
}
