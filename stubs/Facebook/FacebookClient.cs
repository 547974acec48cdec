// Stand-in for the Facebook C# SDK, which is not served here: a Graph API client whose graph is
// kept on this machine (GraphStore: pages, posts, comments and Messenger conversations in one
// JSON file shared by every process), so that what a client posts is answered by later reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Facebook
{
    /// <summary>
    /// A Graph API client for one access token: Get, Post and Delete on paths such as
    /// "/{id}", "/{id}/feed", "/{id}/comments", "/{id}/conversations", "/me/messages" and
    /// "me/photos", with the "fields" of a read expanding the edges it names.
    /// </summary>
    public class FacebookClient
    {
        private readonly string _accessToken;

        public FacebookClient(string accessToken)
        {
            _accessToken = accessToken;
        }

        public dynamic Get(string path)
        {
            return GraphStore.Change(graph =>
            {
                string id, edge;
                List<string> fields;
                Parse(graph, path, out id, out edge, out fields);
                if (edge == null)
                {
                    var node = graph.Node(id);
                    return node == null ? null : graph.Expand(node, fields);
                }
                return new JsonObject { ["data"] = new JsonArray(graph.Edge(id, edge).Where(child => edge != "posts" || graph.Author(child) == id).Select(child => graph.Expand(child, fields))) };
            });
        }

        public dynamic Post(string path, object parameters)
        {
            var values = new JObject();
            var pairs = parameters as IDictionary<string, object> ?? parameters?.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(parameters)) ?? new Dictionary<string, object>();
            foreach (var pair in pairs)
            {
                var media = pair.Value as FacebookMediaStream;
                values[pair.Key] = media != null ? new JObject { ["FileName"] = media.FileName } : pair.Value == null ? JValue.CreateNull() : JToken.FromObject(pair.Value);
            }
            return GraphStore.Change(graph =>
            {
                string id, edge;
                List<string> fields;
                Parse(graph, path, out id, out edge, out fields);
                var from = graph.Identity(_accessToken);
                switch (edge)
                {
                    case "feed":
                    case "photos":
                        {
                            var post = graph.Add(id, "feed", from, id + "_");
                            post["message"] = values["message"];
                            if (edge == "photos")
                            {
                                post["full_picture"] = "photo/" + (string)values["source"]?["FileName"];
                                return new JsonObject { ["id"] = (string)post["id"], ["post_id"] = (string)post["id"] };
                            }
                            return new JsonObject { ["id"] = (string)post["id"] };
                        }
                    case "comments":
                        {
                            var comment = graph.Add(id, "comments", from, "c");
                            comment["message"] = values["message"];
                            // A comment that shares a link carries it as an attachment without media.
                            if (values["attachment_url"] != null)
                                comment["attachment"] = new JObject { ["url"] = values["attachment_url"] };
                            var parent = graph.Node(id);
                            if ((string)parent?["kind"] == "comment")
                                comment["parent"] = new JObject { ["id"] = id };
                            comment["kind"] = "comment";
                            return new JsonObject { ["id"] = (string)comment["id"] };
                        }
                    case "messages":
                        {
                            var recipient = (string)values["recipient"]?["id"];
                            var conversation = graph.Conversation(from, recipient);
                            var message = graph.Add((string)conversation["id"], "messages", from, "m");
                            message["message"] = values["message"]?["text"] ?? values["message"];
                            message["to"] = new JObject { ["data"] = new JArray(new JObject { ["id"] = recipient, ["name"] = graph.Name(recipient) }) };
                            conversation["message_count"] = graph.Edge((string)conversation["id"], "messages").Count;
                            conversation["updated_time"] = message["created_time"];
                            return new JsonObject { ["recipient_id"] = recipient, ["message_id"] = (string)message["id"] };
                        }
                    default:
                        throw new FacebookApiException("(#100) Unsupported post request: " + path);
                }
            });
        }

        public dynamic Delete(string path)
        {
            return GraphStore.Change(graph =>
            {
                string id, edge;
                List<string> fields;
                Parse(graph, path, out id, out edge, out fields);
                return new JsonObject { ["success"] = graph.Remove(id) };
            });
        }

        /// <summary>
        /// "/{id}/{edge}?fields=a,b{c},d" (or a full graph URL) as its node id, edge and fields;
        /// "me" is the token's own identity.
        /// </summary>
        private void Parse(GraphStore graph, string path, out string id, out string edge, out List<string> fields)
        {
            var uri = path.Contains("://") ? new Uri(path).PathAndQuery : path;
            var query = uri.Contains('?') ? uri.Substring(uri.IndexOf('?') + 1) : string.Empty;
            var parts = (uri.Contains('?') ? uri.Substring(0, uri.IndexOf('?')) : uri).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Where(p => !p.StartsWith("v") || !p.Contains('.')).ToList();
            if (parts.Count == 0)
                throw new FacebookApiException("(#803) Unknown path: " + path);
            id = parts[0] == "me" ? (string)graph.Identity(_accessToken)["id"] : parts[0];
            edge = parts.Count > 1 ? parts[1] : null;
            var fieldValue = query.Split('&').Where(p => p.StartsWith("fields=")).Select(p => Uri.UnescapeDataString(p.Substring(7))).FirstOrDefault() ?? string.Empty;
            fields = GraphStore.SplitFields(fieldValue);
        }
    }

    /// <summary>
    /// The graph this machine keeps: nodes by id (each with "id", its fields and the ids of its
    /// edges under "_edges"), and the identity of each access token. Stored as one JSON file in
    /// FACEBOOK_GRAPH_FOLDER (else the temp folder), changed under an exclusive file lock.
    /// </summary>
    public sealed class GraphStore
    {
        private JObject _root;

        public static string FilePath
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("FACEBOOK_GRAPH_FOLDER");
                return Path.Combine(string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder, "facebook-graph.json");
            }
        }

        /// <summary>
        /// Names the identity (a page or a user) that an access token acts as.
        /// </summary>
        public static void Register(string accessToken, string id, string name)
        {
            Change<object>(graph =>
            {
                graph.Tokens[accessToken] = id;
                if (graph.Node(id) == null)
                    graph.Nodes[id] = new JObject { ["id"] = id, ["name"] = name };
                return null;
            });
        }

        internal static T Change<T>(Func<GraphStore, T> change)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (var stream = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                    {
                        var text = new StreamReader(stream).ReadToEnd();
                        var graph = new GraphStore { _root = string.IsNullOrWhiteSpace(text) ? new JObject { ["nodes"] = new JObject(), ["tokens"] = new JObject(), ["next"] = 1 } : JObject.Parse(text) };
                        var result = change(graph);
                        var bytes = System.Text.Encoding.UTF8.GetBytes(graph._root.ToString());
                        stream.SetLength(0);
                        stream.Write(bytes, 0, bytes.Length);
                        return result;
                    }
                }
                catch (IOException) when (attempt < 200)
                {
                    Thread.Sleep(25);
                }
            }
        }

        internal JObject Nodes => (JObject)_root["nodes"];
        internal JObject Tokens => (JObject)_root["tokens"];

        internal JObject Node(string id) => id == null ? null : Nodes[id] as JObject;

        internal string Name(string id) => (string)Node(id)?["name"];

        internal string Author(JObject node) => (string)node["from"]?["id"];

        /// <summary>The identity of a token; a token never registered acts as a user of its own.</summary>
        internal JObject Identity(string accessToken)
        {
            var id = (string)Tokens[accessToken ?? string.Empty];
            if (id == null)
            {
                id = "u" + NextNumber();
                Tokens[accessToken ?? string.Empty] = id;
                Nodes[id] = new JObject { ["id"] = id, ["name"] = accessToken };
            }
            return new JObject { ["id"] = id, ["name"] = Name(id) };
        }

        internal List<JObject> Edge(string id, string edge)
        {
            if (edge == "posts")
                edge = "feed";
            var ids = Node(id)?["_edges"]?[edge] as JArray;
            return ids == null ? new List<JObject>() : ids.Select(child => Node((string)child)).Where(child => child != null).OrderByDescending(child => (string)child["created_time"]).ToList();
        }

        internal JObject Add(string parentId, string edge, JObject from, string prefix)
        {
            var parent = Node(parentId);
            if (parent == null)
                throw new FacebookApiException("(#100) Unknown object: " + parentId);
            var node = new JObject
            {
                ["id"] = prefix + NextNumber(),
                ["from"] = from,
                ["created_time"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "+0000"
            };
            Nodes[(string)node["id"]] = node;
            AddEdge(parent, edge, (string)node["id"]);
            node["_parent"] = parentId;
            return node;
        }

        /// <summary>The Messenger conversation between two identities, made on the first message.</summary>
        internal JObject Conversation(JObject from, string recipient)
        {
            var fromId = (string)from["id"];
            var existing = Edge(fromId, "conversations").FirstOrDefault(c => ((JArray)c["senders"]["data"]).Any(s => (string)s["id"] == recipient));
            if (existing != null)
                return existing;
            var conversation = new JObject
            {
                ["id"] = "t_" + NextNumber(),
                ["senders"] = new JObject { ["data"] = new JArray(new JObject { ["id"] = fromId, ["name"] = Name(fromId) }, new JObject { ["id"] = recipient, ["name"] = Name(recipient) }) },
                ["message_count"] = 0,
                ["unread_count"] = 0,
                ["created_time"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "+0000"
            };
            Nodes[(string)conversation["id"]] = conversation;
            AddEdge(Node(fromId), "conversations", (string)conversation["id"]);
            if (Node(recipient) == null)
                Nodes[recipient] = new JObject { ["id"] = recipient };
            AddEdge(Node(recipient), "conversations", (string)conversation["id"]);
            return conversation;
        }

        internal bool Remove(string id)
        {
            var node = Node(id);
            if (node == null)
                return false;
            foreach (var child in ((JObject)node["_edges"])?.Properties().SelectMany(p => p.Value).Select(v => (string)v).ToList() ?? new List<string>())
                Remove(child);
            var parent = Node((string)node["_parent"]);
            foreach (var edge in ((JObject)parent?["_edges"])?.Properties() ?? Enumerable.Empty<JProperty>())
                ((JArray)edge.Value).Where(v => (string)v == id).ToList().ForEach(v => v.Remove());
            Nodes.Remove(id);
            return true;
        }

        /// <summary>
        /// The node as the SDK answers it: its own fields, its parent post when asked, and each
        /// edge that the fields name as {"data": [...]} with that edge's own sub-fields.
        /// </summary>
        internal JsonObject Expand(JObject node, List<string> fields)
        {
            var result = new JsonObject();
            foreach (var property in node.Properties().Where(p => !p.Name.StartsWith("_") && p.Name != "kind"))
                result[property.Name] = JsonObject.ToValue(property.Value);
            foreach (var field in fields)
            {
                var name = FieldName(field);
                var sub = field.Contains('{') ? SplitFields(field.Substring(field.IndexOf('{') + 1, field.LastIndexOf('}') - field.IndexOf('{') - 1)) : new List<string>();
                if (name == "parent" && node["parent"] == null)
                    continue;
                var edge = node["_edges"]?[name] as JArray;
                if (edge != null || name == "comments" || name == "messages")
                {
                    var children = Edge((string)node["id"], name);
                    var data = new JsonObject { ["data"] = new JsonArray(children.Select(child => Expand(child, sub))) };
                    if (field.Contains(".summary(true)"))
                        data["summary"] = new JsonObject { ["total_count"] = (long)children.Count };
                    result[name] = data;
                }
            }
            return result;
        }

        private static string FieldName(string field)
        {
            var end = field.IndexOfAny(new[] { '{', '.' });
            return end < 0 ? field : field.Substring(0, end);
        }

        /// <summary>"a,b{c,d},e" as its top-level fields.</summary>
        internal static List<string> SplitFields(string value)
        {
            var fields = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= value.Length; i++)
            {
                if (i == value.Length || (value[i] == ',' && depth == 0))
                {
                    if (i > start)
                        fields.Add(value.Substring(start, i - start).Trim());
                    start = i + 1;
                }
                else if (value[i] == '{')
                    depth++;
                else if (value[i] == '}')
                    depth--;
            }
            return fields;
        }

        private void AddEdge(JObject node, string edge, string childId)
        {
            if (node["_edges"] == null)
                node["_edges"] = new JObject();
            if (node["_edges"][edge] == null)
                node["_edges"][edge] = new JArray();
            ((JArray)node["_edges"][edge]).Add(childId);
        }

        private long NextNumber()
        {
            var next = (long)_root["next"];
            _root["next"] = next + 1;
            return next;
        }
    }
}
