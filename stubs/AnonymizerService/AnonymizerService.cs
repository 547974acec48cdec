// Stand-in for the anonymizer service, which is not served here: on an HttpListener prefix (the AnonymizerServiceUrl
// setting pointing at this machine) it keeps each tenant's transactions and their documents' uploaded originals in
// memory as the anonymizer client (338) sends them; a committed transaction's documents are "anonymized" (the copy is the
// original: the stand-in recognises no personal data) and a message for each is put on the tenant's queue, which the
// queue reader (913) takes one by one.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AnonymizerService
{
    public sealed class AnonymizerServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly ConcurrentDictionary<string, Guid> _queueOfTenant = new ConcurrentDictionary<string, Guid>();
        readonly ConcurrentDictionary<Guid, BlockingCollection<JObject>> _queues = new ConcurrentDictionary<Guid, BlockingCollection<JObject>>();
        readonly ConcurrentDictionary<string, JObject> _documents = new ConcurrentDictionary<string, JObject>();
        readonly ConcurrentDictionary<string, byte[]> _files = new ConcurrentDictionary<string, byte[]>();

        /// <summary>Serves the anonymizer's API under the prefix, e.g. http://127.0.0.1:9902/anonymizer/.</summary>
        public AnonymizerServer(string prefix)
        {
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public static void Main(string[] args)
        {
            using (new AnonymizerServer(args.Length > 0 ? args[0] : "http://127.0.0.1:9902/anonymizer/"))
            {
                Console.Read();
            }
        }

        BlockingCollection<JObject> Queue(Guid queueId)
        {
            return _queues.GetOrAdd(queueId, id => new BlockingCollection<JObject>());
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
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            int status = 200;
            object answer = null;
            byte[] file = null;
            string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            int api = Array.IndexOf(path, "api");
            string[] route = path.Skip(api + 1).ToArray();
            string method = context.Request.HttpMethod;
            try
            {
                if (route.Length == 4 && route[0] == "queues" && route[2] == "messages" && route[3] == "next")
                {
                    int wait;
                    int.TryParse(context.Request.QueryString["wait"], out wait);
                    JObject message;
                    if (Queue(Guid.Parse(route[1])).TryTake(out message, TimeSpan.FromSeconds(wait)))
                        answer = message;
                    else
                        status = 204;
                }
                else if (route.Length == 2 && route[0] == "tenants" && method == "GET")
                {
                    answer = new JObject { ["id"] = route[1], ["queueId"] = _queueOfTenant.GetOrAdd(route[1], t => Guid.NewGuid()) };
                }
                else if (route.Length == 3 && route[2] == "transactions" && method == "POST")
                {
                    answer = new JObject { ["id"] = Guid.NewGuid() };
                }
                else if (route.Length == 5 && route[4] == "commit" && method == "PUT")
                {
                    Guid queue = _queueOfTenant.GetOrAdd(route[1], t => Guid.NewGuid());
                    foreach (var document in _documents.Where(d => d.Key.StartsWith(route[3] + "/")).ToList())
                    {
                        string documentId = (string)document.Value["id"];
                        byte[] original;
                        var message = new JObject { ["id"] = Guid.NewGuid(), ["transactionId"] = route[3], ["documentId"] = documentId };
                        if (_files.TryGetValue(route[3] + "/" + documentId + "/Original", out original))
                            _files[route[3] + "/" + documentId + "/Anonymized"] = original;
                        else
                            message["errorMessage"] = "No original file was uploaded.";
                        Queue(queue).Add(message);
                    }
                    answer = JObject.Parse(Encoding.UTF8.GetString(body));
                }
                else if (route.Length == 5 && route[4] == "documents" && method == "POST")
                {
                    JToken sent = JToken.Parse(Encoding.UTF8.GetString(body));
                    var documents = new JArray();
                    foreach (JObject document in (sent.Type == JTokenType.Array ? sent : sent["$values"]).Cast<JObject>())
                    {
                        document.Remove("$type");
                        _documents[route[3] + "/" + (string)document["id"]] = document;
                        documents.Add(document);
                    }
                    answer = documents;
                }
                else if (route.Length == 7 && route[6] == "original" && method == "POST")
                {
                    JObject document;
                    if (!_documents.TryGetValue(route[3] + "/" + route[5], out document))
                        status = 404;
                    else
                    {
                        _files[route[3] + "/" + route[5] + "/Original"] = FirstPart(body, context.Request.ContentType);
                        document["blobId"] = Guid.NewGuid();
                        document["uploaded"] = DateTimeOffset.Now;
                        answer = document;
                    }
                }
                else if (route.Length == 9 && route[6] == "blobs" && route[8] == "file" && method == "GET")
                {
                    if (!_files.TryGetValue(route[3] + "/" + route[5] + "/" + route[7], out file))
                        status = 404;
                }
                else
                    status = 404;
            }
            catch (Exception)
            {
                status = 400;
            }
            context.Response.StatusCode = status;
            byte[] content = file ?? (answer == null ? new byte[0] : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer)));
            context.Response.ContentType = file != null ? "application/octet-stream" : "application/json";
            context.Response.OutputStream.Write(content, 0, content.Length);
            context.Response.Close();
        }

        /// <summary>The content of the first part of a multipart/form-data body.</summary>
        static byte[] FirstPart(byte[] body, string contentType)
        {
            string boundary = "--" + contentType.Split(';').Select(p => p.Trim()).First(p => p.StartsWith("boundary=")).Substring(9).Trim('"');
            string text = Encoding.GetEncoding(28591).GetString(body);
            int start = text.IndexOf("\r\n\r\n", text.IndexOf(boundary, StringComparison.Ordinal), StringComparison.Ordinal) + 4;
            int end = text.IndexOf("\r\n" + boundary, start, StringComparison.Ordinal);
            return body.Skip(start).Take(end - start).ToArray();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
