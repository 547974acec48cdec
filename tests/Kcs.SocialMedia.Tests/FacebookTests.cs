using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Facebook;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.NHibernate;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.SocialMedia.Tests
{
    /// <summary>
    /// Fresh Native and Cdr databases made by the migrator, the connectors' default handler
    /// settings imported with one page or account each, and the social media Coordinator, the
    /// Facebook, Twitter and WhatsApp connectors and the web part running under Mono on one queue
    /// folder; the Facebook graph that the connector reads and writes is kept in the same folder.
    /// </summary>
    public sealed class SocialMediaPrograms : IDisposable
    {
        public const string CoordinatorQueue = "dorneno.kcs.socialmedia.coordinator";
        public const string PageId = "p1";
        public const string PageToken = "page-token";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly List<Process> _programs = new List<Process>();
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-socialmedia-tests-" + Guid.NewGuid().ToString("N"));
        public string NativeDatabase => "kcstest_smn_" + _suffix;
        public string CdrDatabase => "kcstest_smc_" + _suffix;

        public string WebUrl { get; }
        public const string SessionId = "s-1";
        readonly System.Net.HttpListener _odata = new System.Net.HttpListener();
        public TwitterApiStandIn Twitter { get; } = new TwitterApiStandIn();
        public WhatsAppApiStandIn WhatsApp { get; } = new WhatsAppApiStandIn();
        public const string WhatsAppNumber = "31201234567";
        public static readonly string WebHookUrl = "http://localhost:43010/";

        public SocialMediaPrograms()
        {
            Directory.CreateDirectory(Folder);
            var builder = new MySqlConnectionStringBuilder(Server);
            var environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["FACEBOOK_GRAPH_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_Folder"] = Folder,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
                ["ALDEVIK_DatabaseNative"] = NativeDatabase,
                ["ALDEVIK_DatabaseNativeUser"] = builder.UserID,
                ["ALDEVIK_DatabaseNativePassword"] = builder.Password,
                ["ALDEVIK_DatabaseCdr"] = CdrDatabase,
                ["ALDEVIK_DatabaseCdrUser"] = builder.UserID,
                ["ALDEVIK_DatabaseCdrPassword"] = builder.Password,
                ["MONO_IOMAP"] = "all",
            };
            {
                var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                probe.Start();
                WebUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                environment["ALDEVIK_ApplicationUrl"] = WebUrl;
            }
            foreach (var pair in environment)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            foreach (var database in new[] { NativeDatabase, CdrDatabase })
            {
                Execute(Server, "CREATE DATABASE " + database);
            }
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + NativeDatabase, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + CdrDatabase, "Dorneno.Kcs.Databases.Cdr.dll", TextWriter.Null);
            // The web API's OData service, where the Coordinator's session check finds the agent's session.
            {
                var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                probe.Start();
                var odata = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/odata/";
                probe.Stop();
                _odata.Prefixes.Add(odata);
                _odata.Start();
                _odata.BeginGetContext(AnswerOData, null);
                Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
                Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', '" + odata + "', 0, 0)");
            }

            // The handler settings as the configuration manager imports them, with the page the
            // connector answers for.
            var facebook = new Dorneno.Kcs.SocialMedia.Facebook.DefaultConfigurationSettings().GetSettingsList();
            facebook.First(s => s.Name == "CONFIGUREFACEBOOKPAGES").Value =
                "<FacebookPages><FacebookPage PageId=\"" + PageId + "\" PageAccessToken=\"" + PageToken + "\" SourceName=\"Town hall\" SourceId=\"A\" AllowToPublishNewPost=\"true\" /></FacebookPages>";
            var twitter = new Dorneno.Kcs.SocialMedia.Twitter.DefaultConfigurationSettings().GetSettingsList();
            twitter.First(s => s.Name == "CONFIGURETWITTERACCOUNTS").Value =
                "<TwitterAccounts><TwitterAccount Id=\"t1\" ScreenName=\"townhall\" ApiKey=\"key\" ApiSecretKey=\"secret\" AccessToken=\"100-token\" AccessTokenSecret=\"token-secret\" SourceName=\"Town hall on Twitter\" SourceId=\"B\" AllowToPublishNewPost=\"true\" /></TwitterAccounts>";
            twitter.First(s => s.Name == "PUBLICSEARCHURL").Value = Twitter.BaseUrl + "1.1/search/tweets.json?q={0}&count=100";
            var whatsApp = new Dorneno.Kcs.SocialMedia.WhatsApp.DefaultConfigurationSettings().GetSettingsList();
            whatsApp.First(s => s.Name == "CONFIGUREWHATSAPPACCOUNTS").Value =
                "<WhatsAppAccounts><WhatsAppAccount Id=\"w1\" MobileNumber=\"" + WhatsAppNumber + "\" ApiUrl=\"" + WhatsApp.BaseUrl + "v1.0/message\" AccessToken=\"product-token\" SourceName=\"Town hall on WhatsApp\" SourceId=\"C\" /></WhatsAppAccounts>";
            whatsApp.First(s => s.Name == "WEBHOOKPORTNUMBER").Value = new Uri(WebHookUrl).Port.ToString();
            // An encrypted setting left empty can't be read back: the single-account keys, which
            // the account list above replaces, and the media store, which only media messages
            // use, get a value.
            foreach (var setting in twitter.Concat(whatsApp).Where(s => s.IsEncrypted && string.IsNullOrEmpty(s.Value)))
            {
                setting.Value = "unused";
            }
            facebook = facebook.Concat(twitter).Concat(whatsApp).ToList();
            foreach (var setting in facebook.Where(s => s.IsEncrypted && !string.IsNullOrEmpty(s.Value)))
            {
                setting.Value = Cryptographer.Encrypt(setting.Value);
            }
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(facebook));
            }
            GraphStore.Register(PageToken, PageId, "Town hall");

            Start("Dorneno.Kcs.SocialMedia.Coordinator.exe", "", environment);
            Start("Dorneno.Kcs.SocialMedia.Facebook.exe", "", environment);
            // The Twitter connector's App.config points it at the API stand-in.
            var twitterConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.SocialMedia.Twitter.exe.config");
            File.WriteAllText(twitterConfig, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(twitterConfig), "key=\"TwitterApiUrl\" value=\"[^\"]*\"", "key=\"TwitterApiUrl\" value=\"" + Twitter.BaseUrl + "\""));
            Start("Dorneno.Kcs.SocialMedia.Twitter.exe", "", environment);
            {
                // In a container the WhatsApp web hook listens on port 81; elsewhere on
                // WEBHOOKPORTNUMBER, where the database variables are read encrypted.
                var outside = new Dictionary<string, string>(environment) { ["ALDEVIK_EnvironmentType"] = "server" };
                foreach (var key in environment.Keys.Where(k => k.StartsWith("ALDEVIK_Database") && k != "ALDEVIK_DatabaseType"))
                {
                    outside[key] = Cryptographer.Encrypt(environment[key]);
                }
                Start("Dorneno.Kcs.SocialMedia.WhatsApp.exe", "", outside);
            }
            {
                // The social media web part, served from its folder by the xsp4 stand-in.
                var parts = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
                Start("Xsp4Host.exe", "--root \"" + Path.Combine(parts, "143_Web") + "\" --port " + new Uri(WebUrl).Port, environment);
            }
            // The connector is ready once its subscriptions at the Coordinator are stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited)
                && !(File.Exists(subscriptions) && ReadShared(subscriptions).Contains("dorneno.kcs.socialmedia.facebook") && ReadShared(subscriptions).Contains("dorneno.kcs.socialmedia.twitter") && ReadShared(subscriptions).Contains("dorneno.kcs.socialmedia.whatsapp") && Answers(WebUrl + "signalr/ping")))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        public string Failure
        {
            get
            {
                var stopped = _programs.FirstOrDefault(p => p.HasExited);
                return stopped == null ? null : stopped.StartInfo.Arguments + " stopped: " + stopped.StandardOutput.ReadToEnd();
            }
        }

        /// <summary>
        /// A bus of its own that sends the social media messages to the Coordinator, as the web
        /// part's Web.config routes them; the answers come back to its queue.
        /// </summary>
        public BuiltinHandlerActivator StartHub(Action<BuiltinHandlerActivator> handlers)
        {
            var hub = new BuiltinHandlerActivator();
            handlers(hub);
            Configure.With(hub)
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq("kcs.socialmedia.tests"))
                .Subscriptions(s => s.StoreInNDb())
                .Routing(r => r.TypeBased().MapAssemblyOf<SearchSocialMediaRequest>(CoordinatorQueue))
                .Start();
            return hub;
        }

        /// <summary>Sends a request from the hub and waits for the first answer of type T that matches.</summary>
        public async Task<T> Ask<T>(object request, Func<T, bool> match) where T : class
        {
            var answered = new TaskCompletionSource<T>();
            var others = new List<string>();
            using (var hub = StartHub(h => h.Handle<T>(r =>
            {
                if (match(r)) answered.TrySetResult(r);
                else lock (others) others.Add(JsonConvert.SerializeObject(r));
                return Task.CompletedTask;
            })))
            {
                await hub.Bus.Send(request);
                if (await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(60))) != answered.Task)
                {
                    throw new TimeoutException("No " + typeof(T).Name + " arrived" + (Failure == null ? "" : ": " + Failure) + "; others: " + string.Join(" | ", others));
                }
                return answered.Task.Result;
            }
        }

        /// <summary>
        /// A search (New unless told) of the web part's hub as a SignalR client sends it; the first item of the
        /// answers whose message is the text.
        /// </summary>
        public async Task<JToken> SearchThroughTheHub(SocialMediaType type, string text, SocialMediaSearchType searchType = SocialMediaSearchType.New)
        {
            using (var connection = new HubConnection(WebUrl, new Dictionary<string, string> { ["SessionId"] = SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var found = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("searchSocialMediaResponse", response =>
                {
                    var post = ((JArray)response["SocialMediaList"])?.FirstOrDefault(d => (string)d["Message"]?["Message"] == text);
                    if (post != null) found.TrySetResult(post);
                });
                await connection.Start(new LongPollingTransport());
                // On a busy machine an answer can miss a client that has only just joined: the
                // search is sent again every 15 s, for a minute at most.
                for (var attempt = 0; attempt < 4 && !found.Task.IsCompleted; attempt++)
                {
                    await hub.Invoke("AdvancedSearch", null, type, searchType, "m-" + Guid.NewGuid().ToString("N"));
                    await Task.WhenAny(found.Task, Task.Delay(TimeSpan.FromSeconds(15)));
                }
                Assert.True(found.Task.IsCompleted, "No search answer reached the client" + (Failure == null ? "" : ": " + Failure));
                return found.Task.Result;
            }
        }

        /// <summary>Answers the agent's session (of user u-1); any other request is not found.</summary>
        void AnswerOData(IAsyncResult result)
        {
            System.Net.HttpListenerContext context;
            try
            {
                context = _odata.EndGetContext(result);
                _odata.BeginGetContext(AnswerOData, null);
            }
            catch (Exception)
            {
                return;
            }
            if (context.Request.Url.AbsolutePath.EndsWith("/SessionTokens"))
            {
                var known = (context.Request.QueryString["$filter"] ?? "").Contains("'" + SessionId + "'");
                var bytes = System.Text.Encoding.UTF8.GetBytes(known ? JsonConvert.SerializeObject(new[] { new { Id = SessionId, UserId = "u-1", LogOnName = "agent", Expires = DateTime.UtcNow.AddHours(1) } }) : "[]");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }

        public void Dispose()
        {
            _odata.Close();
            foreach (var program in _programs.Where(p => !p.HasExited))
            {
                program.StandardInput.WriteLine();
                if (!program.WaitForExit(10000)) program.Kill();
            }
            Twitter.Dispose();
            WhatsApp.Dispose();
            foreach (var database in new[] { NativeDatabase, CdrDatabase })
            {
                Execute(Server, "DROP DATABASE IF EXISTS " + database);
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        static bool Answers(string url)
        {
            try
            {
                using (var client = new System.Net.WebClient()) client.DownloadString(url);
                return true;
            }
            catch (System.Net.WebException)
            {
                return false;
            }
        }

        void Start(string exeName, string arguments, Dictionary<string, string> environment)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            foreach (var pair in environment)
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }
            _programs.Add(Process.Start(start));
        }

        static string ReadShared(string path)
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

        static void Execute(string connectionString, string sql)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }
    }

    [CollectionDefinition("SocialMediaPrograms")]
    public class SocialMediaProgramsCollection : ICollectionFixture<SocialMediaPrograms>
    {
    }

    /// <summary>
    /// A visitor's post on the page reaches a SignalR client of the web part through a search, is
    /// taken in handling (its contact stored in the Cdr) and answered; the answer is a comment on
    /// the post in the graph.
    /// </summary>
    [Collection("SocialMediaPrograms")]
    public class FacebookTests
    {
        readonly SocialMediaPrograms _programs;

        public FacebookTests(SocialMediaPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        /// <summary>
        /// A visitor posts on the page; a New search of the web part's hub finds the post.
        /// </summary>
        Task<JToken> PostAndFind(string text)
        {
            new FacebookClient("visitor-" + Guid.NewGuid().ToString("N")).Post("/" + SocialMediaPrograms.PageId + "/feed", new { message = text });
            return _programs.SearchThroughTheHub(SocialMediaType.Facebook, text);
        }

        [Fact]
        public async Task NewSearchOfTheWebPartsHubAnswersTheClientWithTheVisitorsPost()
        {
            var text = "When is the town hall open? " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var post = await PostAndFind(text);

            Assert.Equal("Facebook", (string)post["Type"]);
            Assert.StartsWith(SocialMediaPrograms.PageId + "|", (string)post["Id"]);
            Assert.Equal("Town hall", (string)post["SourceName"]);
        }

        [Fact]
        public async Task StartHandlingStoresTheContactAndReplyPostsTheAnswerAsACommentOnThePost()
        {
            var text = "Can I renew my passport here? " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var post = await PostAndFind(text);

            var postId = (string)post["Id"];
            var contact = new SocialMediaContactDto
            {
                MessageId = postId,
                MessageParentId = postId,
                Type = SocialMediaType.Facebook,
                HandlerId = "u-1",
                UserId = (string)post["User"]["Id"],
                UserName = (string)post["User"]["Name"],
                CurrentStatus = SocialMediaStatus.Open,
                StartDate = DateTime.Now
            };
            var handling = await _programs.Ask<MessageHandlingResponse>(new StartHandlingMessageRequest(contact) { UserId = "u-1", SessionId = "s-1" }, r => r.SocialMediaMessageDto != null && r.SocialMediaMessageDto.MessageId == postId);
            Assert.False(string.IsNullOrEmpty(handling.SocialMediaMessageDto.Id));

            var answer = "Yes, at desk 3. " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var reply = new SocialMediaReplyMessageDto
            {
                Message = answer,
                ParentMessageId = postId,
                HandlingId = handling.SocialMediaMessageDto.Id,
                Type = SocialMediaType.Facebook,
                DateTime = DateTime.Now
            };
            // The WhatsApp connector answers a reply of another type with an Exception result.
            var replied = await _programs.Ask<ReplyMessageResponse>(new ReplyMessageRequest(reply, null, SocialMediaType.Facebook) { UserId = "u-1", LogOnName = "agent", SessionId = "s-1" }, r => r.Handler == typeof(Dorneno.Kcs.SocialMedia.Facebook.ReplyMessageHandler).FullName);
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, replied.Result);

            dynamic comments = new FacebookClient(SocialMediaPrograms.PageToken).Get("/" + postId.Split('|')[1] + "/comments");
            Assert.Contains(((IEnumerable<object>)comments.data).Cast<dynamic>(), c => (string)c.message == answer && (string)c.from.id == SocialMediaPrograms.PageId);

            using (var persistenceManager = new PersistenceManager())
            using (var cdr = persistenceManager.CdrPersistenceManager())
            {
                var stored = cdr.Session.CreateQuery("select h from " + typeof(SocialMediaContactHistory).FullName + " h where h.SocialMediaContactId = :Id").SetParameter("Id", handling.SocialMediaMessageDto.Id).List<SocialMediaContactHistory>();
                Assert.Contains(stored, h => h.Message == answer);
            }
        }

        /// <summary>The detail of a post or conversation, as the web part's hub asks for it.</summary>
        async Task<FacebookDto> Detail(FacebookDto partial)
        {
            var response = await _programs.Ask<FetchSocialMediaDetailResponse>(new FetchSocialMediaDetailRequest { PartialDto = partial, Type = SocialMediaType.Facebook, UserId = "u-1", SessionId = "s-1" }, r => r.Handler == typeof(Dorneno.Kcs.SocialMedia.Facebook.FetchFacebookDetailHandler).FullName);
            return (FacebookDto)response.DetailDto;
        }

        /// <summary>
        /// A visitor writes to the page and is answered; another conversation whose only message
        /// is gone (its message count still 1) does not stop the New search, and the detail tells
        /// the visitor's message from the page's answer.
        /// </summary>
        [Fact]
        public async Task APrivateMessageIsFoundBesideAnEmptiedConversationAndItsDetailTellsTheVisitorFromThePage()
        {
            var text = "Where can I park? " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var visitor = new FacebookClient("visitor-" + Guid.NewGuid().ToString("N"));
            string visitorId = visitor.Get("/me").id;
            visitor.Post("/me/messages", new { recipient = new { id = SocialMediaPrograms.PageId }, message = new { text } });
            var page = new FacebookClient(SocialMediaPrograms.PageToken);
            page.Post("/me/messages", new { recipient = new { id = visitorId }, message = new { text = "Behind the hall." } });
            dynamic gone = new FacebookClient("visitor-" + Guid.NewGuid().ToString("N")).Post("/me/messages", new { recipient = new { id = SocialMediaPrograms.PageId }, message = new { text = "Never mind." } });
            page.Delete("/" + (string)gone.message_id);

            var found = await _programs.SearchThroughTheHub(SocialMediaType.Facebook, text);
            var detail = await Detail(new FacebookDto { Id = (string)found["Id"], User = new SocialMediaUserDto { Id = visitorId }, Message = new SocialMediaMessageDto { IsPrivate = true } });

            Assert.Equal(SocialMediaReplyBy.User, detail.MessageHistoryList.Single(m => m.Message == text).ReplyBy);
            Assert.Equal(SocialMediaReplyBy.Handler, detail.MessageHistoryList.Single(m => m.Message == "Behind the hall.").ReplyBy);
        }

        /// <summary>
        /// A comment that shares a link has an attachment with a url and no media; the post's
        /// detail still lists it.
        /// </summary>
        [Fact]
        public async Task TheDetailOfAPostListsACommentThatSharesALink()
        {
            var text = "The street light is out. " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var post = await PostAndFind(text);
            var postId = (string)post["Id"];
            new FacebookClient("visitor-" + Guid.NewGuid().ToString("N")).Post("/" + postId.Split('|')[1] + "/comments", new { message = "Same here:", attachment_url = "https://example.org/lights" });

            var detail = await Detail(new FacebookDto { Id = postId, User = new SocialMediaUserDto { Id = (string)post["User"]["Id"] }, Message = new SocialMediaMessageDto { Message = text } });

            Assert.Equal(MessageMediaType.Text, detail.MessageHistoryList.Single(m => m.Message == "Same here:").MediaType);
        }

        /// <summary>
        /// A new post with a photo, published to the page as an outside publisher does; it is stored
        /// with its picture as a hyperlink.
        /// </summary>
        [Fact]
        public async Task APublishedPostWithAPhotoIsStoredWithItsPictureAsAHyperlink()
        {
            var text = "Open day on Saturday. " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var photo = Guid.NewGuid().ToString("N") + ".jpg";
            File.WriteAllBytes(Path.Combine(StringFunctions.GetApplicationTempFolderPath(), photo), new byte[] { 1, 2, 3 });
            var answered = new TaskCompletionSource<CreateSocialMediaMessageResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<CreateSocialMediaMessageResponse>(r => Task.FromResult(answered.TrySetResult(r)))))
            {
                await hub.Bus.Publish(new CreateSocialMediaMessageRequest(new SocialMediaMessageDto { Message = text, MediaList = new List<string> { photo } }) { SocialMediaType = SocialMediaType.Facebook, FacebookPage = SocialMediaPrograms.PageId, UserId = "u-1", SessionId = "s-1", ReturnAddress = "kcs.socialmedia.tests" });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(60))) == answered.Task, "No answer" + _programs.Failure);
            }

            using (var persistenceManager = new PersistenceManager())
            using (var cdr = persistenceManager.CdrPersistenceManager())
            {
                var stored = cdr.Session.CreateQuery("select h from " + typeof(SocialMediaContactHistory).FullName + " h where h.Message = :Text").SetParameter("Text", text).List<SocialMediaContactHistory>();
                Assert.Equal(MessageMediaType.Hyperlink, stored.Single().MediaType);
            }
        }

        [Fact]
        public async Task StopHandlingOfAnUnknownContactIsAnsweredWithoutAContact()
        {
            var contact = new SocialMediaContactDto { Id = Guid.NewGuid().ToString("N"), Type = SocialMediaType.Facebook };
            var stopped = await _programs.Ask<MessageHandlingResponse>(new StopHandlingMessageRequest(contact) { UserId = "u-1", SessionId = "s-1" }, r => r.Handler == typeof(Dorneno.Kcs.SocialMedia.Facebook.StopHandlingMessageHandler).FullName);
            Assert.Null(stopped.SocialMediaMessageDto);
        }

        [Fact]
        public async Task AReplyOfAnUnknownSessionIsRefusedAndNotPosted()
        {
            var text = "Is the market on today? " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var post = await PostAndFind(text);
            var postId = (string)post["Id"];
            var answer = "Not today. " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var reply = new SocialMediaReplyMessageDto { Message = answer, ParentMessageId = postId, Type = SocialMediaType.Facebook, DateTime = DateTime.Now };

            var refused = await _programs.Ask<Dorneno.Kcs.Core.Messages.TokenFailedResponse>(new ReplyMessageRequest(reply, null, SocialMediaType.Facebook) { UserId = "u-1", LogOnName = "agent", SessionId = "made-up" }, r => true);

            Assert.Equal(typeof(Dorneno.Kcs.Core.ITOps.AuthenticationHandler).FullName, refused.Handler);
            dynamic comments = new FacebookClient(SocialMediaPrograms.PageToken).Get("/" + postId.Split('|')[1] + "/comments");
            Assert.DoesNotContain(((IEnumerable<object>)comments.data).Cast<dynamic>(), c => (string)c.message == answer);
        }
    }
}
