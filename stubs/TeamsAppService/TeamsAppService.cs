// Stand-in for the Teams app service, which is not served here: on an HttpListener prefix (the TeamsServiceUrl setting
// pointing at this machine) it keeps each tenant's teams (as the Teams client (185) makes them) and the case type
// collections pushed to it, in memory. A file that a team member adds to a channel (AddFile, or POST
// api/tenants/{tenant}/teams/{team}/channels/{channel}/files?fileName=...) becomes a committed transaction holding that
// file, and a message for it is put on the tenant's queue, which the queue reader (912) takes one by one.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TeamsAppService
{
    public sealed class TeamsAppServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly ConcurrentDictionary<string, Guid> _queueOfTenant = new ConcurrentDictionary<string, Guid>();
        readonly ConcurrentDictionary<Guid, BlockingCollection<JObject>> _queues = new ConcurrentDictionary<Guid, BlockingCollection<JObject>>();
        readonly ConcurrentDictionary<Guid, JObject> _transactions = new ConcurrentDictionary<Guid, JObject>();
        readonly ConcurrentDictionary<Guid, byte[]> _files = new ConcurrentDictionary<Guid, byte[]>();

        /// <summary>The teams made, by their ID.</summary>
        public ConcurrentDictionary<Guid, JObject> Teams { get; } = new ConcurrentDictionary<Guid, JObject>();

        /// <summary>The collections pushed, by their collection ID.</summary>
        public ConcurrentDictionary<string, JObject> Collections { get; } = new ConcurrentDictionary<string, JObject>();

        /// <summary>Serves the Teams app's API under the prefix, e.g. http://127.0.0.1:9903/teams/.</summary>
        public TeamsAppServer(string prefix)
        {
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public static void Main(string[] args)
        {
            using (new TeamsAppServer(args.Length > 0 ? args[0] : "http://127.0.0.1:9903/teams/"))
            {
                Console.Read();
            }
        }

        BlockingCollection<JObject> Queue(Guid queueId)
        {
            return _queues.GetOrAdd(queueId, id => new BlockingCollection<JObject>());
        }

        /// <summary>A team member adds a file to a channel of a team: a committed transaction holding the file, announced on
        /// the team's tenant's queue. The transaction's ID.</summary>
        public Guid AddFile(string tenant, Guid teamId, string channelId, string fileName, byte[] content)
        {
            JObject team = Teams[teamId];
            Guid blobId = Guid.NewGuid();
            _files[blobId] = content;
            var transaction = new JObject { ["id"] = Guid.NewGuid(), ["committed"] = DateTimeOffset.Now };
            transaction["blobs"] = new JArray(new JObject
            {
                ["blobId"] = blobId, ["channelId"] = channelId, ["fileName"] = fileName, ["size"] = content.Length, ["version"] = 1, ["createdDate"] = DateTimeOffset.Now,
                ["blobVersionHistory"] = new JArray(new JObject
                {
                    ["blobVersionId"] = Guid.NewGuid(), ["teamId"] = teamId, ["teamName"] = team["name"], ["channelId"] = channelId, ["blobId"] = blobId,
                    ["fileName"] = fileName, ["size"] = content.Length, ["blobVersion"] = 1, ["hasContent"] = true, ["teamExternalId"] = team["externalId"]
                })
            });
            Guid transactionId = (Guid)transaction["id"];
            _transactions[transactionId] = transaction;
            Queue(_queueOfTenant.GetOrAdd(tenant, t => Guid.NewGuid())).Add(new JObject { ["id"] = Guid.NewGuid(), ["transactionId"] = transactionId });
            return transactionId;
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
            string[] route = path.Skip(Array.IndexOf(path, "api") + 1).ToArray();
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
                else if (route.Length == 3 && route[2] == "teams" && method == "POST")
                {
                    JObject team = JObject.Parse(Encoding.UTF8.GetString(body));
                    team["id"] = Guid.NewGuid();
                    Teams[(Guid)team["id"]] = team;
                    answer = team;
                }
                else if (route.Length == 4 && route[2] == "collections" && route[3] == "bulk" && method == "POST")
                {
                    foreach (JObject collection in JArray.Parse(Encoding.UTF8.GetString(body)).Cast<JObject>())
                        Collections[(string)collection["collectionId"]] = collection;
                    answer = true;
                }
                else if (route.Length == 4 && route[2] == "transactions" && method == "GET")
                {
                    JObject transaction;
                    if (_transactions.TryGetValue(Guid.Parse(route[3]), out transaction))
                        answer = transaction;
                    else
                        status = 404;
                }
                else if (route.Length == 7 && route[4] == "blobs" && route[6] == "file" && method == "GET")
                {
                    if (!_files.TryGetValue(Guid.Parse(route[5]), out file))
                        status = 404;
                }
                else if (route.Length == 7 && route[2] == "teams" && route[4] == "channels" && route[6] == "files" && method == "POST")
                {
                    answer = new JObject { ["id"] = AddFile(route[1], Guid.Parse(route[3]), route[5], context.Request.QueryString["fileName"], body) };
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

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
