using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.News.Messages;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The news components; the hub's answers come to the test's bus on the system components hub
    /// queue, which the 528 web part reads too, so the part runs only in its own fixture.
    /// </summary>
    public class NewsPrograms : AreaPrograms
    {
        public const string CoordinatorQueue = "dorneno.kcs.news.coordinator";
        public const string RssQueue = "dorneno.kcs.news.rss";
        public const string WordPressQueue = "dorneno.kcs.news.wordpress";
        static HttpListener _feed;

        public NewsPrograms()
            : this(false)
        {
        }

        protected NewsPrograms(bool web)
            : base(new[] { ("Dorneno.Kcs.News.Coordinator.exe", CoordinatorQueue), ("Dorneno.Kcs.News.Rss.exe", RssQueue), ("Dorneno.Kcs.News.WordPress.exe", WordPressQueue) }, Settings())
        {
            // The Rss and the WordPress connector are ready once each of their subscriptions to the
            // coordinator's requests is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null && !Kept(subscriptions))
            {
                System.Threading.Thread.Sleep(200);
            }
            if (web)
            {
                WebUrl = StartWeb("528_SystemComponents");
            }
        }

        public string WebUrl { get; }

        internal static readonly (Type, string)[] Subscriptions =
        {
            (typeof(SearchNewsRequest), RssQueue), (typeof(GetNewsMessagesRequest), RssQueue),
            (typeof(SearchNewsRequest), WordPressQueue), (typeof(FetchNewsDetailRequest), WordPressQueue), (typeof(SearchRelatedNewsToNative), WordPressQueue),
        };

        internal static bool Kept(string path)
        {
            var subscriptions = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string[]>>(Read(path)) ?? new Dictionary<string, string[]>();
            return Subscriptions.All(e => subscriptions.TryGetValue(e.Item1.FullName + ", " + e.Item1.Assembly.GetName().Name, out var subscribers) && subscribers.Contains(e.Item2));
        }

        // The feed that the Rss reads and the WordPress site's publications API: a stand-in for
        // the news sites, serving the files of Feeds.
        static IList<ConfigurationVariableDto> Settings()
        {
            if (_feed == null)
            {
                _feed = new HttpListener();
                var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                _feed.Prefixes.Add("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
                listener.Stop();
                _feed.Start();
                _feed.BeginGetContext(Serve, null);
            }
            int port = new Uri(_feed.Prefixes.First()).Port;
            var settings = new Dorneno.Kcs.News.Rss.DefaultConfigurationSettings().GetSettingsList();
            // Kept encrypted, as the configuration manager imports this setting.
            settings.First(s => s.Name == "FEEDURLS").Value = Dorneno.Kcs.Core.Global.Cryptographer.Encrypt("http://127.0.0.1:" + port + "/news.rss");
            var wordPress = new Dorneno.Kcs.News.WordPress.DefaultConfigurationSettings().GetSettingsList();
            wordPress.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            wordPress.First(s => s.Name == "OPENSEARCHURL").Value = "http://127.0.0.1:" + port + "/wp-json/owc/openpub/v1/search/?s=%Q%&page=%NUM%";
            wordPress.First(s => s.Name == "XMLURL").Value = "http://127.0.0.1:" + port + "/wp-json/owc/openpub/v1/items/%ID%";
            // Encrypted where the setting says so, as the configuration manager imports them.
            foreach (var setting in wordPress.Where(s => s.IsEncrypted))
            {
                setting.Value = Dorneno.Kcs.Core.Global.Cryptographer.Encrypt(setting.Value);
            }
            return settings.Concat(wordPress).ToList();
        }

        static void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _feed.EndGetContext(result);
                _feed.BeginGetContext(Serve, null);
            }
            catch (Exception)
            {
                return;
            }
            var path = context.Request.Url.AbsolutePath;
            byte[] bytes;
            if (path.Contains("/wp-json/owc/openpub/v1/"))
            {
                bytes = System.Text.Encoding.UTF8.GetBytes(OpenPub(path, context.Request.QueryString).ToString());
                context.Response.ContentType = "application/json";
            }
            else
            {
                bytes = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Feeds", Path.GetFileName(path)));
                context.Response.ContentType = "application/rss+xml";
            }
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The publications API: a search answers the page (ten a page) of the publications whose
        /// title holds the query, an item its publication.
        /// </summary>
        static Newtonsoft.Json.Linq.JToken OpenPub(string path, System.Collections.Specialized.NameValueCollection query)
        {
            var items = Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Feeds", "openpub.json")));
            if (path.Contains("/items/"))
            {
                return items.FirstOrDefault(i => (string)i["id"] == path.TrimEnd('/').Split('/').Last()) ?? new Newtonsoft.Json.Linq.JObject();
            }
            var page = int.Parse(query["page"] ?? "1");
            var found = items.Where(i => ((string)i["title"]).IndexOf(query["s"] ?? "", StringComparison.OrdinalIgnoreCase) >= 0);
            return new Newtonsoft.Json.Linq.JObject { ["data"] = new Newtonsoft.Json.Linq.JArray(found.Skip((page - 1) * 10).Take(10)) };
        }

        internal static string Read(string path)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// The news jobs as the news hub sends them: the coordinator hands the request to the Rss, which
    /// reads the configured feed, and to the WordPress connector, which searches the site's
    /// publications; each answers the hub with its items.
    /// </summary>
    [Collection("Areas")]
    public class NewsTests : IClassFixture<NewsPrograms>
    {
        readonly NewsPrograms _programs;

        public NewsTests(NewsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task GetNewsReturnsTheItemsOfTheFeed()
        {
            var response = await _programs.Ask<GetNewsMessagesResponse>(HubQueueName.SYSTEMCOMPONENT, NewsPrograms.CoordinatorQueue, new GetNewsMessagesRequest { ReturnAddress = HubQueueName.SYSTEMCOMPONENT });

            Assert.Equal(new[] { "New opening hours of the town hall", "Road works in the centre" }, response.Items.Select(i => i.Title));
        }

        [Fact]
        public async Task SearchFindsTheWordPressPublicationsByTitle()
        {
            var search = new Dorneno.Kcs.Core.Dtos.SearchDto { StringCriteriaList = new List<Dorneno.Kcs.Core.Dtos.StringCriteriaDto> { new Dorneno.Kcs.Core.Dtos.StringCriteriaDto { Name = "DORNENO.KCS.NEWS.DTOS.ITEMDTO.TITLE", Value = "parking", CompareType = Dorneno.Kcs.Core.Dtos.StringCompareType.Contains } } };

            var response = await _programs.Ask<SearchNewsResponse>(HubQueueName.SYSTEMCOMPONENT, NewsPrograms.CoordinatorQueue, new SearchNewsRequest { SearchDto = search },
                r => r.Handler != null && r.Handler.StartsWith("Dorneno.Kcs.News.WordPress", StringComparison.Ordinal));

            Assert.Equal(new[] { "101", "103" }, response.ItemDtoList.Select(i => i.Id));
            Assert.Equal("Parking permits for residents", response.ItemDtoList[0].Title);
        }

        [Fact]
        public async Task TheConnectorsStartedAtOnceKeepEachOfTheirSubscriptions()
        {
            var path = Path.Combine(_programs.Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (!NewsPrograms.Kept(path) && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                await Task.Delay(200);
            }

            Assert.True(NewsPrograms.Kept(path), NewsPrograms.Read(path));
        }
    }

    public sealed class NewsWebPrograms : NewsPrograms
    {
        public NewsWebPrograms()
            : base(true)
        {
        }
    }

    /// <summary>
    /// The 528 web part's news hub under the ASP.NET host, as the browser calls it over SignalR: its
    /// search goes through the news coordinator to the connectors, whose answers the part pushes to
    /// the caller.
    /// </summary>
    [Collection("Areas")]
    public class NewsWebTests : IClassFixture<NewsWebPrograms>
    {
        readonly NewsWebPrograms _programs;

        public NewsWebTests(NewsWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task The528HubsAdvancedSearchFindsThePublicationsOfEachWord()
        {
            var found = new List<string[]>();
            foreach (var word in new[] { "parking", "nothing" + Guid.NewGuid().ToString("N").Substring(0, 8) })
            {
                var search = new Dorneno.Kcs.Core.Dtos.SearchDto { StringCriteriaList = new List<Dorneno.Kcs.Core.Dtos.StringCriteriaDto> { new Dorneno.Kcs.Core.Dtos.StringCriteriaDto { Name = "DORNENO.KCS.NEWS.DTOS.ITEMDTO.TITLE", Value = word, CompareType = Dorneno.Kcs.Core.Dtos.StringCompareType.Contains } } };
                var answer = await AreasWebPrograms.Invoke(_programs.WebUrl, "searchNewsResponse", "AdvanceNewsSearch", r => ((string)r["Handler"] ?? "").StartsWith("Dorneno.Kcs.News.WordPress", StringComparison.Ordinal), search, "m-news-" + word);
                found.Add(answer["ItemDtoList"].Select(i => (string)i["Id"]).ToArray());
            }

            Assert.Equal(new[] { "101", "103" }, found[0]);
            Assert.Empty(found[1]);
        }
    }
}
