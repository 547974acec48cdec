// Stand-in for the back office's REST API (api/v1), which is not served here: on an HttpListener
// prefix (the ApiBaseUrl setting, pointing at this machine), with the configured system's basic
// credentials, it keeps the items it is sent (POST items/{parent}/{type}, PUT items/{key}), their
// file content (POST items/{key}/content, multipart) and links (POST items/{key}/{type}/{rel}/{role}),
// and answers from them: GET items/{key}, GET items/{key}/{relation}[?filter=field eq 'value'],
// DELETE items/{key}, GET config and GET version. A user signs in (POST auth/token with the code
// of the authorization) and calls with the bearer token it was given (GET session and the items).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DsoServers
{
    public sealed class JoinRestApi : IDisposable
    {
        public sealed class Item
        {
            public string Key;
            public string Parent;
            public string Type;
            public JObject Fields = new JObject();
            public byte[] Content;
            public string FileName;
            public List<(string Type, string Relation, string Key, string Role)> Links = new List<(string, string, string, string)>();
        }

        readonly HttpListener _listener = new HttpListener();
        readonly string _prefix;
        readonly string _authorization;
        int _next;
        readonly ConcurrentDictionary<string, bool> _tokens = new ConcurrentDictionary<string, bool>();

        /// <summary>The items kept, by key.</summary>
        public ConcurrentDictionary<string, Item> Items { get; } = new ConcurrentDictionary<string, Item>();

        /// <summary>Settings answered by GET config.</summary>
        public ConcurrentDictionary<string, string> Config { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>Serves the API under the prefix, e.g. http://127.0.0.1:9182/join/ (the ApiBaseUrl).</summary>
        public JoinRestApi(string prefix, string systemId, string systemPassword)
        {
            _prefix = prefix;
            _authorization = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(systemId + ":" + systemPassword));
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        /// <summary>Adds an item (a case type, a book, a document type container) as the back office holds it.</summary>
        public Item Add(string parent, string type, object fields)
        {
            var item = new Item { Key = "K" + System.Threading.Interlocked.Increment(ref _next), Parent = parent, Type = type, Fields = JObject.FromObject(fields ?? new object()) };
            Items[item.Key] = item;
            return item;
        }

        void Answer(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return;
            }
            _listener.BeginGetContext(Answer, null);
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                DsoPortal.Write(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
            }
        }

        void Handle(HttpListenerContext context)
        {
            if (context.Request.Url.AbsolutePath.EndsWith("/api/v1/auth/token") && context.Request.HttpMethod == "POST")
            {
                var issued = Guid.NewGuid().ToString("N");
                _tokens[issued] = true;
                Json(context, new { access_token = issued, refresh_token = issued, token_type = "bearer", expires_in = 3600 });
                return;
            }
            var authorization = context.Request.Headers["Authorization"] ?? "";
            if (authorization != _authorization && !(authorization.StartsWith("Bearer ") && _tokens.ContainsKey(authorization.Substring(7))))
            {
                DsoPortal.Write(context.Response, 401, null, null);
                return;
            }
            var path = context.Request.Url.AbsolutePath.Substring(new Uri(_prefix).AbsolutePath.Length).Trim('/');
            var parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            var method = context.Request.HttpMethod;
            if (parts.Length < 3 || parts[0] != "api" || parts[1] != "v1")
            {
                DsoPortal.Write(context.Response, 404, null, null);
                return;
            }
            parts = parts.Skip(2).ToArray();
            if (parts[0] == "version" && method == "GET")
            {
                Json(context, new { version = "1.0" });
                return;
            }
            if (parts[0] == "session" && method == "GET")
            {
                Json(context, new { userItemKey = "user" });
                return;
            }
            if (parts[0] == "config" && method == "GET")
            {
                Json(context, Config.Select(c => new { key = c.Key, value = c.Value }));
                return;
            }
            if (parts[0] != "items" || parts.Length < 2)
            {
                DsoPortal.Write(context.Response, 404, null, null);
                return;
            }
            Items.TryGetValue(parts[1], out var item);
            if (parts.Length == 2)
            {
                if (item != null && method == "DELETE")
                {
                    Items.TryRemove(item.Key, out _);
                    DsoPortal.Write(context.Response, 200, null, null);
                }
                else if (item == null)
                {
                    DsoPortal.Write(context.Response, 404, null, null);
                }
                else if (method == "PUT")
                {
                    item.Fields.Merge(ReadJson(context)["fields"] ?? new JObject());
                    Json(context, View(item));
                }
                else
                {
                    // The item with its relations: a link for each type of the items under it and linked to it.
                    var links = Items.Values.Where(i => i.Parent == item.Key).Select(i => i.Type).Concat(item.Links.Select(l => l.Type)).Distinct();
                    Json(context, new { key = item.Key, fields = item.Fields, links = links.Select(t => new { rel = t, href = _prefix + "api/v1/items/" + item.Key + "/" + t }) });
                }
                return;
            }
            if (parts.Length == 3 && parts[2] == "content" && method == "POST" && item != null)
            {
                ReadFile(context, item);
                DsoPortal.Write(context.Response, 200, null, null);
                return;
            }
            if (parts.Length == 3 && method == "POST")
            {
                // A new item of the type under the parent (a case under its case type, a document
                // under its case, a file (BLOB) under its document, an address under its book).
                var created = Add(parts[1], parts[2], null);
                created.Fields = (ReadJson(context)["fields"] as JObject) ?? new JObject();
                Json(context, View(created));
                return;
            }
            if (parts.Length >= 4 && method == "POST" && item != null)
            {
                item.Links.Add((parts[2], parts[3], parts.Length > 4 ? parts[4] : null, parts.Length > 5 ? parts[5] : null));
                if (parts.Length > 3 && Items.TryGetValue(parts[3], out var linked))
                {
                    linked.Links.Add((item.Type, parts[2], item.Key, parts.Length > 4 ? parts[4] : null));
                }
                Json(context, "linked");
                return;
            }
            if (parts.Length == 3 && method == "GET")
            {
                // Related items: the children of the given type (for a collection, its items of that
                // type); "Containers" are the containers of the item and of its parent (a case's
                // document type books stand under its case type); a filter "field eq 'value'"
                // keeps the matching ones.
                var related = parts[2] == "Containers"
                    ? Items.Values.Where(i => i.Type == "Container" && (i.Parent == parts[1] || (item != null && i.Parent == item.Parent))).ToList()
                    : Items.Values.Where(i => i.Parent == parts[1] && string.Equals(i.Type, parts[2], StringComparison.OrdinalIgnoreCase)).ToList();
                var filter = context.Request.QueryString["filter"];
                if (!string.IsNullOrEmpty(filter))
                {
                    var eq = filter.IndexOf(" eq ", StringComparison.Ordinal);
                    var field = filter.Substring(0, eq).Trim();
                    var value = filter.Substring(eq + 4).Trim().Trim('\'').Replace("''", "'");
                    related = related.Where(i => (string)i.Fields[field] == value).ToList();
                }
                Json(context, new { count = related.Count, content = related.Select(View) });
                return;
            }
            DsoPortal.Write(context.Response, 404, null, null);
        }

        static object View(Item item)
        {
            return new { key = item.Key, fields = item.Fields, links = new object[0] };
        }

        static JObject ReadJson(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                var text = reader.ReadToEnd();
                return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
            }
        }

        /// <summary>Keeps the first file part of a multipart/form-data body.</summary>
        static void ReadFile(HttpListenerContext context, Item item)
        {
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            var boundary = "--" + context.Request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1];
            var text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            foreach (var part in text.Split(new[] { boundary }, StringSplitOptions.None))
            {
                var headerEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headerEnd < 0 || part.IndexOf("filename=\"", StringComparison.Ordinal) < 0)
                {
                    continue;
                }
                var header = part.Substring(0, headerEnd);
                var nameStart = header.IndexOf("filename=\"", StringComparison.Ordinal) + 10;
                item.FileName = header.Substring(nameStart, header.IndexOf('"', nameStart) - nameStart);
                var content = part.Substring(headerEnd + 4);
                if (content.EndsWith("\r\n", StringComparison.Ordinal))
                {
                    content = content.Substring(0, content.Length - 2);
                }
                item.Content = Encoding.GetEncoding("ISO-8859-1").GetBytes(content);
                return;
            }
        }

        static void Json(HttpListenerContext context, object value)
        {
            DsoPortal.Write(context.Response, 200, "application/json", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
