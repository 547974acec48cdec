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
    public sealed class NewsPrograms : AreaPrograms
    {
        public const string CoordinatorQueue = "dorneno.kcs.news.coordinator";
        public const string RssQueue = "dorneno.kcs.news.rss";
        static HttpListener _feed;

        public NewsPrograms()
            : base(new[] { ("Dorneno.Kcs.News.Coordinator.exe", CoordinatorQueue), ("Dorneno.Kcs.News.Rss.exe", RssQueue) }, Settings())
        {
            // The Rss is ready once its subscription to the coordinator's requests is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null && !(File.Exists(subscriptions) && Read(subscriptions).Contains(RssQueue)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        // The feed that the Rss reads: a stand-in for the news site, serving the feed files.
        static IList<ConfigurationVariableDto> Settings()
        {
            _feed = new HttpListener();
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _feed.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _feed.Start();
            _feed.BeginGetContext(Serve, null);
            var settings = new Dorneno.Kcs.News.Rss.DefaultConfigurationSettings().GetSettingsList();
            // Kept encrypted, as the configuration manager imports this setting.
            settings.First(s => s.Name == "FEEDURLS").Value = Dorneno.Kcs.Core.Global.Cryptographer.Encrypt("http://127.0.0.1:" + port + "/news.rss");
            return settings;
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
            var bytes = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Feeds", Path.GetFileName(context.Request.Url.AbsolutePath)));
            context.Response.ContentType = "application/rss+xml";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static string Read(string path)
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
    /// The news job as the news hub sends it: the coordinator hands the request to the Rss, which
    /// reads the configured feed and answers the hub with its items.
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
    }
}
