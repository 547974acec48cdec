using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Kcs.SocialMedia.Tests
{
    /// <summary>
    /// The Twitter API in place of the real one: hands out a bearer token, answers the account's
    /// search with the tweets it keeps, keeps every tweet posted to it (statuses/update) and has
    /// no direct messages.
    /// </summary>
    public sealed class TwitterApiStandIn : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        long _next = 1000;
        public readonly ConcurrentDictionary<string, JObject> Tweets = new ConcurrentDictionary<string, JObject>();
        public string BaseUrl { get; }

        public TwitterApiStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            BaseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public JObject Tweet(string screenName, string text, string inReplyTo = null)
        {
            var id = System.Threading.Interlocked.Increment(ref _next).ToString();
            var tweet = new JObject
            {
                ["id_str"] = id,
                ["text"] = text,
                ["created_at"] = DateTime.UtcNow.ToString("ddd MMM dd HH:mm:ss +0000 yyyy", System.Globalization.CultureInfo.InvariantCulture),
                ["in_reply_to_status_id_str"] = inReplyTo,
                ["user"] = new JObject { ["id_str"] = "u-" + screenName, ["name"] = screenName, ["screen_name"] = screenName },
            };
            Tweets[id] = tweet;
            return tweet;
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
            var path = context.Request.Url.AbsolutePath;
            JToken body;
            if (path == "/oauth2/token")
            {
                body = new JObject { ["access_token"] = "bearer-1", ["token_type"] = "bearer" };
            }
            else if (path == "/1.1/search/tweets.json")
            {
                body = new JObject { ["statuses"] = new JArray(Tweets.Values.OrderByDescending(t => long.Parse((string)t["id_str"]))) };
            }
            else if (path == "/1.1/statuses/update.json")
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
                body = Tweet("townhall", form["status"], form["in_reply_to_status_id"]);
            }
            else if (path == "/1.1/direct_messages/events/list.json")
            {
                body = new JObject { ["events"] = new JArray() };
            }
            else if (path == "/1.1/users/lookup.json")
            {
                body = new JArray();
            }
            else
            {
                context.Response.StatusCode = 404;
                body = new JObject();
            }
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
