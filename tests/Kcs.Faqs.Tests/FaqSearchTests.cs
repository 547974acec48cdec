using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Faqs.Messages;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.NHibernate;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Faqs.Tests
{
    /// <summary>
    /// The two knowledge bases that the connectors call, in place of the CMSs: each keeps the FAQs
    /// it is given and answers the connector's search URL from them, Typo3 as its XML search
    /// result, Embrace as an OpenSearch Atom feed (only with the API key it was given).
    /// </summary>
    public sealed class KnowledgeBases : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly ConcurrentDictionary<string, string> Typo3 = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> Embrace = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> SduVind = new ConcurrentDictionary<string, string>();
        public readonly TaskCompletionSource<bool> SduVindFeedServed = new TaskCompletionSource<bool>();
        public readonly ConcurrentDictionary<string, string> SimSite = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> GxPublic = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> GxPublicRelated = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> Typo3Products = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> Typo3Related = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> Catalogue = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentDictionary<string, string> Phpkb = new ConcurrentDictionary<string, string>();
        public const string EmbraceApiKey = "embrace-test-key";
        public string BaseUrl { get; }

        public KnowledgeBases()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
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
            var query = (context.Request.QueryString["query"] ?? string.Empty).ToLowerInvariant();
            string body;
            if (context.Request.Url.AbsolutePath.StartsWith("/typo3/search"))
            {
                body = "<searchResult><frequentlyAskedQuestions>" + string.Concat(Typo3.Where(f => f.Value.ToLowerInvariant().Contains(query)).Select(f =>
                    "<frequentlyAskedQuestion><id>" + f.Key + "</id><owmsCoreTitle>" + SecurityElement.Escape(f.Value) + "</owmsCoreTitle><link>" + BaseUrl + "typo3/faq/" + f.Key + "</link></frequentlyAskedQuestion>"))
                    + "</frequentlyAskedQuestions></searchResult>";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/embrace/search") && context.Request.Headers["embrace-apikey"] == EmbraceApiKey)
            {
                var found = Embrace.Where(f => f.Value.ToLowerInvariant().Contains(query)).ToList();
                body = "<feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:os=\"http://a9.com/-/spec/opensearch/1.1/\"><os:totalResults>" + found.Count
                    + "</os:totalResults><os:startIndex>0</os:startIndex><os:itemsPerPage>" + found.Count + "</os:itemsPerPage>"
                    + string.Concat(found.Select(f => "<entry><id>" + f.Key + "</id><title>" + SecurityElement.Escape(f.Value) + "</title><content>Answer to " + SecurityElement.Escape(f.Value) + "</content></entry>"))
                    + "</feed>";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/sduvind/feed"))
            {
                // The whole collection as a VAC feed, which the SduVind connector loads at its start.
                body = "<vacs xmlns:vac=\"http://standaarden.overheid.nl/vac/\" xmlns:dcterms=\"http://purl.org/dc/terms/\">" + string.Concat(SduVind.Select(f =>
                    "<vac:vac><vac:meta><vac:owmskern><dcterms:identifier>" + f.Key + "</dcterms:identifier><dcterms:title>" + SecurityElement.Escape(f.Value) + "</dcterms:title><dcterms:creator>Gemeente Sduvind</dcterms:creator></vac:owmskern></vac:meta>"
                    + "<vac:body><vac:kanaal type=\"website\"><vac:vraag>" + SecurityElement.Escape(f.Value) + "</vac:vraag><vac:antwoord>Answer to " + SecurityElement.Escape(f.Value) + "</vac:antwoord></vac:kanaal></vac:body></vac:vac>"))
                    + "</vacs>";
                SduVindFeedServed.TrySetResult(true);
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/simsite/faq/") && context.Request.QueryString["customer"] == "c-1")
            {
                // A FAQ's detail as the SimSite site serves it: a one-entry Atom feed.
                var id = context.Request.Url.AbsolutePath.Substring("/simsite/faq/".Length);
                string question;
                body = "<feed xmlns=\"http://www.w3.org/2005/Atom\">" + (SimSite.TryGetValue(id, out question)
                    ? "<entry><id>" + id + "</id><title>" + SecurityElement.Escape(question) + "</title><content>Answer to " + SecurityElement.Escape(question) + "</content></entry>" : "") + "</feed>";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/gxpublic/search"))
            {
                // The product catalogue's OpenSearch feed: one page with every product whose name holds the query.
                var found = GxPublic.Where(p => p.Value.ToLowerInvariant().Contains(query)).ToList();
                body = "<feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:os=\"http://a9.com/-/spec/opensearch/1.1/\"><os:totalResults>" + found.Count
                    + "</os:totalResults><os:itemsPerPage>" + Math.Max(found.Count, 1) + "</os:itemsPerPage>"
                    + string.Concat(found.Select(p => "<entry><id>" + p.Key + "</id><title>" + SecurityElement.Escape(p.Value) + "</title><link href=\"" + BaseUrl + "gxpublic/p/" + p.Key + "\"/></entry>"))
                    + "</feed>";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/gxpublic/product") && GxPublic.ContainsKey(context.Request.QueryString["objectid"] ?? ""))
            {
                // A product's detail with the products related to it.
                var id = context.Request.QueryString["objectid"];
                string related;
                body = "<product><id>" + id + "</id><title>" + SecurityElement.Escape(GxPublic[id]) + "</title><gerelateerdeproducten>"
                    + (GxPublicRelated.TryGetValue(id, out related) ? "<id>" + related + "</id>" : "") + "</gerelateerdeproducten></product>";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/typo3/product/") && Typo3Products.ContainsKey(context.Request.Url.AbsolutePath.Substring("/typo3/product/".Length)))
            {
                // A product page of the site as XML, with its short description and related products.
                var id = context.Request.Url.AbsolutePath.Substring("/typo3/product/".Length);
                string related;
                body = "<product><id>" + id + "</id><name>" + SecurityElement.Escape(Typo3Products[id]) + "</name><shortDescription>About " + SecurityElement.Escape(Typo3Products[id])
                    + "</shortDescription><relatedProducts>" + (Typo3Related.TryGetValue(id, out related) ? "<product><id>" + related + "</id></product>" : "") + "</relatedProducts></product>";
            }
            else if (context.Request.Url.AbsolutePath.StartsWith("/sc/"))
            {
                // The government product catalogue's search service: the products whose title holds
                // the keyword, or the one with the product id, as scproduct records.
                var keyword = (context.Request.QueryString["keyword"] ?? "").ToLowerInvariant();
                var productId = context.Request.QueryString["productID"];
                body = "<searchRetrieveResponse xmlns:overheidproduct=\"http://standaarden.overheid.nl/product/terms/\" xmlns:dcterms=\"http://purl.org/dc/terms/\"><records>"
                    + string.Concat(Catalogue.Where(p => productId != null ? p.Key == productId : keyword.Length > 0 && p.Value.ToLowerInvariant().Contains(keyword)).Select(p =>
                        "<record><overheidproduct:scproduct><overheidproduct:meta><overheidproduct:owmskern><dcterms:identifier>" + BaseUrl + "sc/p/" + p.Key + "</dcterms:identifier><dcterms:title>"
                        + SecurityElement.Escape(p.Value) + "</dcterms:title></overheidproduct:owmskern><overheidproduct:scmeta><overheidproduct:productID>" + p.Key
                        + "</overheidproduct:productID></overheidproduct:scmeta></overheidproduct:meta><overheidproduct:body><overheidproduct:productHTML>&lt;p&gt;About "
                        + SecurityElement.Escape(SecurityElement.Escape(p.Value)) + "&lt;/p&gt;</overheidproduct:productHTML></overheidproduct:body></overheidproduct:scproduct></record>"))
                    + "</records></searchRetrieveResponse>";
            }
            else if (context.Request.Url.AbsolutePath == "/phpkb/include/ajax-hub.php" && context.Request.QueryString["usefor"] == "livesearch")
            {
                // The knowledge base's live search: a list of the articles whose title holds the keywords.
                var keywords = (context.Request.QueryString["keywords"] ?? "").ToLowerInvariant();
                body = "<ul>" + string.Concat(Phpkb.Where(a => keywords.Length > 0 && a.Value.ToLowerInvariant().Contains(keywords)).Select(a =>
                    "<li><a href=\"" + BaseUrl + "phpkb/article.php?id=" + a.Key + "\"><span>" + SecurityElement.Escape(a.Value) + "</span></a></li>")) + "</ul>";
            }
            else if (context.Request.Url.AbsolutePath == "/odata/ApplicationSettings")
            {
                // The web API's OData service: FAQ views audited with their content, a FAQ kept as its question.
                var key = context.Request.QueryString["$filter"] ?? "";
                var value = key.Contains("AuditSettings") ? "<AuditConfiguration><Domain Name=\"" + StringFunctions.ToString(EntityFqdn.Faqs) + "\"><Action Type=\"" + (int)MessageActionType.Query + "\" LogMessage=\"true\" LogContent=\"true\" /></Domain></AuditConfiguration>"
                    : key.Contains("ObjectDtoGrammarList") ? "<ObjectDtoGrammarList><Grammar Key=\"QuestionAnswerDto_AuditLog\" Value=\"{ChannelQuestionAnswers[0].Question}\" /></ObjectDtoGrammarList>" : null;
                body = JsonConvert.SerializeObject(value == null ? new object[0] : new[] { new { SETTINGVALUE = value } });
            }
            else if (context.Request.Url.AbsolutePath == "/odata/SessionTokens")
            {
                // The signed-in user's session, which 497's AuthenticationHandler looks up for every message; none for another id.
                body = JsonConvert.SerializeObject((context.Request.QueryString["$filter"] ?? "").Contains("'" + FaqPrograms.SessionId + "'")
                    ? new object[] { new { Id = FaqPrograms.SessionId, UserId = FaqPrograms.UserId, LogOnName = "tester", Expires = DateTime.UtcNow.AddHours(1) } } : new object[0]);
            }
            else
            {
                context.Response.StatusCode = 404;
                body = string.Empty;
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "application/xml";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    /// <summary>
    /// A fresh Native database made by the migrator, the connectors' default handler settings
    /// imported and pointed at the knowledge bases, and the FAQ Coordinator and the Typo3 and
    /// Embrace connectors running under Mono on one queue folder.
    /// </summary>
    public sealed class FaqPrograms : IDisposable
    {
        public const string CoordinatorQueue = "dorneno.kcs.faqs.coordinator";
        public const string SessionId = "c1d2e3f4a5b60718293a4b5c6d7e8f90", UserId = "7a6b5c4d3e2f10efdecdbcab9a897867";
        internal static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly List<Process> _programs = new List<Process>();
        public KnowledgeBases KnowledgeBases { get; } = new KnowledgeBases();
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-faq-tests-" + Guid.NewGuid().ToString("N"));
        public string CatalogueFolder => Path.Combine(Folder, "catalogue");
        public string NativeDatabase { get; } = "kcstest_faq_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string CdrDatabase { get; } = "kcstest_faqc_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string SduVindWord { get; } = "boat" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public FaqPrograms()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            var environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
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
            };
            foreach (var pair in environment)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            Execute(Server, "CREATE DATABASE " + NativeDatabase);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + NativeDatabase, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            Execute(Server, "CREATE DATABASE " + CdrDatabase);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + CdrDatabase, "Dorneno.Kcs.Databases.Cdr.dll", TextWriter.Null);
            Execute(Server, "INSERT INTO " + NativeDatabase + ".ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            Execute(Server, "INSERT INTO " + NativeDatabase + ".ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @p0, 0, 0)", KnowledgeBases.BaseUrl + "odata/");

            // The handler settings, as the configuration manager imports them at setup, with each
            // knowledge base's address pointing at this machine.
            var typo3 = new Dorneno.Kcs.Faqs.Typo3.DefaultConfigurationSettings().GetSettingsList();
            typo3.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            typo3.First(s => s.Name == "OPENSEARCHURL").Value = KnowledgeBases.BaseUrl + "typo3/search?query=%QUERY%";
            typo3.First(s => s.Name == "XMLURL").Value = KnowledgeBases.BaseUrl + "typo3/faq/%ID%";
            var embrace = new Dorneno.Kcs.Faqs.Embrace.DefaultConfigurationSettings().GetSettingsList();
            embrace.First(s => s.Name == "OPENSEARCHURL").Value = KnowledgeBases.BaseUrl + "embrace/search?query=%query%&page=%page%&pageSize=%pageSize%";
            embrace.First(s => s.Name == "EMBRACEAPIKEY").Value = KnowledgeBases.EmbraceApiKey;
            var sduVind = new Dorneno.Kcs.Faqs.SduVind.DefaultConfigurationSettings().GetSettingsList();
            sduVind.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            sduVind.First(s => s.Name == "FEEDURL").Value = KnowledgeBases.BaseUrl + "sduvind/feed";
            // Stored encrypted: an empty value can't be read back, so the REST API's base is set too.
            sduVind.First(s => s.Name == "BASEURL").Value = KnowledgeBases.BaseUrl + "sduvind";
            // SimSite ships no default settings: its rows as an administrator enters them.
            var simSite = new[]
            {
                new ConfigurationVariableDto { Name = "XMLURL", Value = KnowledgeBases.BaseUrl + "simsite/faq/%id%?customer=%customerid%" },
                new ConfigurationVariableDto { Name = "CUSTOMERID", Value = "c-1" },
                new ConfigurationVariableDto { Name = "XSLT", Value = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:a=\"http://www.w3.org/2005/Atom\"><xsl:output method=\"text\"/><xsl:template match=\"/\"><xsl:value-of select=\"a:feed/a:entry/a:content\"/></xsl:template></xsl:stylesheet>" },
                new ConfigurationVariableDto { Name = "RESULTPERRESPONSE", Value = "20" },
            };
            foreach (var setting in simSite)
            {
                setting.NamespaceFqdn = "Dorneno.Kcs.Faqs.SimSite";
                setting.ValueType = ConfigurationValueType.String;
                setting.LastChangedDate = DateTime.Now;
            }
            var gxPublic = new Dorneno.Kcs.Products.GXPublic.DefaultConfigurationSettings().GetSettingsList();
            gxPublic.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            gxPublic.First(s => s.Name == "OPENSEARCHURL").Value = KnowledgeBases.BaseUrl + "gxpublic/search?query=%QUERY%";
            gxPublic.First(s => s.Name == "XMLURL").Value = KnowledgeBases.BaseUrl + "gxpublic/product?objectid=%ID%";
            gxPublic.First(s => s.Name == "BASEURL").Value = KnowledgeBases.BaseUrl + "gxpublic";
            var typo3Products = new Dorneno.Kcs.Products.Typo3.DefaultConfigurationSettings().GetSettingsList();
            typo3Products.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            typo3Products.First(s => s.Name == "XMLURL").Value = KnowledgeBases.BaseUrl + "typo3/product/%ID%";
            typo3Products.First(s => s.Name == "BASEURL").Value = KnowledgeBases.BaseUrl + "typo3";
            // Stored encrypted: empty values can't be read back, so the certificate API's client is entered too.
            typo3Products.First(s => s.Name == "CERTIFICATEAPICLIENTID").Value = "kcs";
            typo3Products.First(s => s.Name == "CERTIFICATEAPICLIENTSECRET").Value = Convert.ToBase64String(Encoding.UTF8.GetBytes("kcs"));
            var catalogue = new Dorneno.Kcs.Products.SamenwerkendeCatalogi.DefaultConfigurationSettings().GetSettingsList();
            catalogue.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            catalogue.First(s => s.Name == "OPENSEARCHURL").Value = KnowledgeBases.BaseUrl + "sc/search?keyword=%QUERY%";
            catalogue.First(s => s.Name == "XMLURL").Value = KnowledgeBases.BaseUrl + "sc/search?productID=%ID%";
            var phpkb = new Dorneno.Kcs.Products.PHPKB.DefaultConfigurationSettings().GetSettingsList();
            phpkb.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            phpkb.First(s => s.Name == "BASEURL").Value = KnowledgeBases.BaseUrl + "phpkb";
            phpkb.First(s => s.Name == "USERNAME").Value = "kcs";
            phpkb.First(s => s.Name == "PASSWORD").Value = "kcs";
            var settings = typo3.Concat(embrace).Concat(sduVind).Concat(simSite).Concat(gxPublic).Concat(typo3Products).Concat(catalogue).Concat(phpkb).ToList();
            foreach (var setting in settings.Where(s => s.IsEncrypted && !string.IsNullOrEmpty(s.Value)))
            {
                // Stored encrypted, as the configuration manager's import does.
                setting.Value = Cryptographer.Encrypt(setting.Value);
            }
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(settings));
            }

            Start("Dorneno.Kcs.Faqs.Coordinator.exe", environment);
            Start("Dorneno.Kcs.Faqs.Typo3.exe", environment);
            Start("Dorneno.Kcs.Faqs.Embrace.exe", environment);
            // SduVind loads its whole collection once, StartUpDeferTime after its start: outside a
            // container (5 s, not 60) with the database settings encrypted, as such a host keeps them.
            KnowledgeBases.SduVind["sdu-1"] = "How do I register a " + SduVindWord + "?";
            KnowledgeBases.SduVind["sdu-2"] = "Where do I park my car?";
            var host = environment.Where(p => p.Key != "ALDEVIK_EnvironmentType").ToDictionary(p => p.Key,
                p => p.Key.StartsWith("ALDEVIK_Database") && p.Key != "ALDEVIK_DatabaseType" ? Cryptographer.Encrypt(p.Value) : p.Value);
            Start("Dorneno.Kcs.Faqs.SduVind.exe", host);
            Start("Dorneno.Kcs.Faqs.SimSite.exe", environment);
            Start("Dorneno.Kcs.Products.Coordinator.exe", environment);
            Start("Dorneno.Kcs.Products.GXPublic.exe", environment);
            Start("Dorneno.Kcs.Products.PHPKB.exe", environment);
            // The connectors are ready once their subscriptions are stored: each subscribes to a
            // search, a detail and a related search (without waiting for them, one after another).
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromMinutes(5) && _programs.All(p => !p.HasExited)
                && !new[] { "dorneno.kcs.faqs.typo3", "dorneno.kcs.faqs.embrace", "dorneno.kcs.faqs.sduvind", "dorneno.kcs.faqs.simsite", "dorneno.kcs.products.gxpublic", "dorneno.kcs.products.phpkb" }
                    .All(queue => Topics(subscriptions).Count(t => t.Value.Contains(queue)) == 3))
            {
                System.Threading.Thread.Sleep(200);
            }
            // Typo3 and Samenwerkende Catalogi with a Products Coordinator of their own, on a queue
            // folder of their own: ready once each request they take is stored.
            var catalogueHost = environment.ToDictionary(p => p.Key, p => p.Key == "REBUS_MSMQ_FOLDER" ? CatalogueFolder : p.Value);
            Start("Dorneno.Kcs.Products.Coordinator.exe", catalogueHost);
            Start("Dorneno.Kcs.Products.Typo3.exe", catalogueHost);
            Start("Dorneno.Kcs.Products.SamenwerkendeCatalogi.exe", catalogueHost);
            subscriptions = Path.Combine(CatalogueFolder, "subscriptions.json");
            while (watch.Elapsed < TimeSpan.FromMinutes(5) && _programs.All(p => !p.HasExited)
                && !(Subscribed(subscriptions, "FetchProductDetailRequest", "dorneno.kcs.products.typo3") && Subscribed(subscriptions, "SearchProductRequest", "dorneno.kcs.products.samenwerkendecatalogi")
                    && Subscribed(subscriptions, "FetchProductDetailRequest", "dorneno.kcs.products.samenwerkendecatalogi")))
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
        /// A bus on the web hub's FAQ queue, which sends the FAQ messages to the Coordinator.
        /// </summary>
        public BuiltinHandlerActivator StartHub(Action<BuiltinHandlerActivator> handlers, string queue = null, string folder = null)
        {
            var hub = new BuiltinHandlerActivator();
            handlers(hub);
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", folder ?? Folder);
            Configure.With(hub)
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq(queue ?? HubQueueName.FAQ))
                .Subscriptions(s => s.StoreInNDb())
                .Routing(r => r.TypeBased().MapAssemblyOf<SearchFaqRequest>(CoordinatorQueue))
                .Start();
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", Folder);
            return hub;
        }

        public void Dispose()
        {
            // All are asked to stop at once, then given the same 10 s together (most do not end by
            // themselves and are killed).
            var running = _programs.Where(p => !p.HasExited).ToList();
            running.ForEach(program => program.StandardInput.WriteLine());
            var stopping = Stopwatch.StartNew();
            foreach (var program in running)
            {
                if (!program.WaitForExit((int)Math.Max(0, 10000 - stopping.ElapsedMilliseconds))) program.Kill();
            }
            KnowledgeBases.Dispose();
            Execute(Server, "DROP DATABASE IF EXISTS " + NativeDatabase);
            Execute(Server, "DROP DATABASE IF EXISTS " + CdrDatabase);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        void Start(string exeName, Dictionary<string, string> environment)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            start.EnvironmentVariables.Remove("ALDEVIK_EnvironmentType");
            foreach (var pair in environment)
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }
            _programs.Add(Process.Start(start));
        }

        static bool Subscribed(string path, string request, string queue)
        {
            return Topics(path).Any(t => t.Key.StartsWith("Dorneno.Kcs.Products.Messages." + request + ",") && t.Value.Contains(queue));
        }

        static Dictionary<string, string[]> Topics(string path)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, string[]>>(ReadShared(path)) ?? new Dictionary<string, string[]>();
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

        internal static object Execute(string connectionString, string sql, object p0 = null)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@p0", p0);
                return command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// The programs started once for every test class of this assembly.
    /// </summary>
    [CollectionDefinition("FaqPrograms")]
    public class FaqProgramsCollection : ICollectionFixture<FaqPrograms>
    {
    }

    /// <summary>
    /// A FAQ search as the web hub sends it: the Coordinator publishes it to the connectors, and
    /// the answers of both knowledge bases reach the hub's queue.
    /// </summary>
    [Collection("FaqPrograms")]
    public class FaqSearchTests
    {
        readonly FaqPrograms _programs;

        public FaqSearchTests(FaqPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SearchThroughTheCoordinatorGathersTheAnswersOfBothKnowledgeBases()
        {
            var word = "parking" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _programs.KnowledgeBases.Typo3["t-1"] = "How do I apply for a " + word + " permit?";
            _programs.KnowledgeBases.Typo3["t-2"] = "When is the waste collected?";
            _programs.KnowledgeBases.Embrace["SD-1"] = "What does a " + word + " permit cost?";
            var responses = new ConcurrentDictionary<string, SearchFaqResponse>();
            var both = new TaskCompletionSource<bool>();

            using (var hub = _programs.StartHub(h => h.Handle<SearchFaqResponse>(r =>
            {
                if (r.QuestionAnswerDtoList != null && r.QuestionAnswerDtoList.Count > 0)
                {
                    responses[r.Handler] = r;
                }
                if (responses.Count == 2) both.TrySetResult(true);
                return Task.CompletedTask;
            })))
            {
                await hub.Bus.Send(new FullTextSearchFaqRequest { Query = word, MessageId = "m-faq", SessionId = FaqPrograms.SessionId, UICulture = "nl-NL" });
                if (await Task.WhenAny(both.Task, Task.Delay(TimeSpan.FromSeconds(60))) != both.Task)
                {
                    throw new TimeoutException("Answers arrived only from " + string.Join(", ", responses.Keys));
                }
            }

            var typo3 = Assert.Single(responses["Dorneno.Kcs.Faqs.Typo3.SearchFaqHandler"].QuestionAnswerDtoList);
            Assert.Equal("t-1", typo3.Id);
            Assert.Equal(_programs.KnowledgeBases.Typo3["t-1"], typo3.ChannelQuestionAnswers[0].Question);
            var embrace = Assert.Single(responses.Where(r => r.Key.StartsWith("Dorneno.Kcs.Faqs.Embrace")).Select(r => r.Value).Single().QuestionAnswerDtoList);
            Assert.Equal("What|SD-1", embrace.Id);
            Assert.Equal("Answer to " + _programs.KnowledgeBases.Embrace["SD-1"], embrace.ChannelQuestionAnswers[0].Answers[0].Description);
        }

        [Fact]
        public async Task EmbraceDetailOfAFaqTheSiteNoLongerHoldsIsAnsweredWithoutAFaq()
        {
            var answered = new TaskCompletionSource<FetchFaqDetailResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<FetchFaqDetailResponse>(r =>
            {
                if (r.Handler == "Dorneno.Kcs.Faqs.Embrace.FetchFaqDetailHandler") answered.TrySetResult(r);
                return Task.CompletedTask;
            })))
            {
                // As the hub asks for a FAQ that an earlier search found and Embrace has since removed.
                await hub.Bus.Publish(new FetchFaqDetailRequest { PartialDto = new Dorneno.Kcs.Faqs.Dtos.QuestionAnswerDto { Id = "Gone" + Guid.NewGuid().ToString("N").Substring(0, 8) + "|SD-404", ObjectSource = "Dorneno.Kcs.Faqs.Embrace" }, MessageId = "m-embrace-gone", ReturnAddress = HubQueueName.FAQ, SessionId = FaqPrograms.SessionId, UICulture = "nl-NL" });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(30))) == answered.Task, "No detail answer from Embrace");
            }

            Assert.Null(answered.Task.Result.DetailDto);
        }

        [Fact]
        public async Task Typo3SearchTextWithAnAmpersandReachesTheSiteWhole()
        {
            var word = "bed" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _programs.KnowledgeBases.Typo3["t-3"] = "May I run a " + word + " & breakfast at home?";
            _programs.KnowledgeBases.Typo3["t-4"] = "Where do I rent a " + word + " for the night?";
            var answered = new TaskCompletionSource<SearchFaqResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<SearchFaqResponse>(r =>
            {
                if (r.Handler == "Dorneno.Kcs.Faqs.Typo3.SearchFaqHandler" && r.QuestionAnswerDtoList != null && r.QuestionAnswerDtoList.Count > 0) answered.TrySetResult(r);
                return Task.CompletedTask;
            })))
            {
                await hub.Bus.Send(new FullTextSearchFaqRequest { Query = word + " & breakfast", MessageId = "m-faq-amp", SessionId = FaqPrograms.SessionId, UICulture = "nl-NL" });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(60))) == answered.Task, "No answer from Typo3");
            }

            Assert.Equal("t-3", Assert.Single(answered.Task.Result.QuestionAnswerDtoList).Id);
        }

        [Fact]
        public async Task SearchThroughTheCoordinatorFindsTheFaqsTheSduVindConnectorLoaded()
        {
            Assert.True(await Task.WhenAny(_programs.KnowledgeBases.SduVindFeedServed.Task, Task.Delay(TimeSpan.FromSeconds(60))) == _programs.KnowledgeBases.SduVindFeedServed.Task, "The SduVind connector never loaded its feed");
            SearchFaqResponse found = null;
            var answered = new TaskCompletionSource<bool>();
            using (var hub = _programs.StartHub(h => h.Handle<SearchFaqResponse>(r =>
            {
                if (r.Handler == "Dorneno.Kcs.Faqs.SduVind.SearchFaqHandler" && r.QuestionAnswerDtoList != null && r.QuestionAnswerDtoList.Count > 0)
                {
                    found = r;
                    answered.TrySetResult(true);
                }
                return Task.CompletedTask;
            })))
            {
                // The feed is parsed just after it is served: ask again until the answer holds it.
                for (int attempt = 0; attempt < 20 && !answered.Task.IsCompleted; attempt++)
                {
                    await hub.Bus.Send(new FullTextSearchFaqRequest { Query = _programs.SduVindWord, MessageId = "m-sdu-" + attempt, SessionId = FaqPrograms.SessionId, UICulture = "nl-NL" });
                    await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(3)));
                }
            }

            Assert.True(found != null, "No SduVind answer");
            var faq = Assert.Single(found.QuestionAnswerDtoList);
            Assert.Equal("sdu-1", faq.Id);
            Assert.Equal(_programs.KnowledgeBases.SduVind["sdu-1"], faq.ChannelQuestionAnswers[0].Question);
        }

        /// <summary>A FAQ that the SduVind connector loaded keeps the creator its feed names.</summary>
        [Fact]
        public async Task TheSduVindConnectorKeepsTheCreatorOfAFaq()
        {
            Assert.True(await Task.WhenAny(_programs.KnowledgeBases.SduVindFeedServed.Task, Task.Delay(TimeSpan.FromSeconds(60))) == _programs.KnowledgeBases.SduVindFeedServed.Task, "The SduVind connector never loaded its feed");
            var answered = new TaskCompletionSource<Dorneno.Kcs.Faqs.Dtos.QuestionAnswerDto>();
            using (var hub = _programs.StartHub(h => h.Handle<SearchFaqResponse>(r =>
            {
                if (r.Handler == "Dorneno.Kcs.Faqs.SduVind.SearchFaqHandler" && r.QuestionAnswerDtoList != null && r.QuestionAnswerDtoList.Count > 0)
                    answered.TrySetResult(r.QuestionAnswerDtoList[0]);
                return Task.CompletedTask;
            })))
            {
                for (int attempt = 0; attempt < 20 && !answered.Task.IsCompleted; attempt++)
                {
                    await hub.Bus.Send(new FullTextSearchFaqRequest { Query = _programs.SduVindWord, MessageId = "m-sducreator-" + attempt, SessionId = FaqPrograms.SessionId, UICulture = "nl-NL" });
                    await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(3)));
                }
            }

            Assert.True(answered.Task.IsCompleted, "No SduVind answer");
            Assert.Equal("Gemeente Sduvind", answered.Task.Result.Meta.OwmsCore.Creator.Name);
        }

        [Fact]
        public async Task RelatedSearchReachesTheSimSiteConnectorAndReturnsTheFaqFromTheSite()
        {
            _programs.KnowledgeBases.SimSite["s-1"] = "Can I pay the dog tax in parts?";
            var answered = new TaskCompletionSource<Dorneno.Kcs.Core.Messages.SearchRelatedResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<Dorneno.Kcs.Core.Messages.SearchRelatedResponse>(r =>
            {
                answered.TrySetResult(r);
                return Task.CompletedTask;
            })))
            {
                await hub.Bus.Publish(new SearchRelatedFaqToNative
                {
                    MessageId = "m-related",
                    UICulture = "nl-NL",
                    ReturnAddress = HubQueueName.FAQ,
                    SearchRelatedObjectList = new List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject>
                    {
                        new Dorneno.Kcs.Core.Dtos.SearchRelatedObject { ObjectId = "s-1", ObjectSource = "Dorneno.Kcs.Faqs.SimSite" },
                    },
                });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(30))) == answered.Task, "No related answer from SimSite");
            }

            var faq = Assert.IsType<Dorneno.Kcs.Faqs.Dtos.QuestionAnswerDto>(Assert.Single(answered.Task.Result.DtoList));
            Assert.Equal("s-1", faq.Id);
            Assert.Equal(_programs.KnowledgeBases.SimSite["s-1"], faq.ChannelQuestionAnswers[0].Question);
            Assert.Equal("Answer to " + _programs.KnowledgeBases.SimSite["s-1"], faq.ChannelQuestionAnswers[0].Answers[0].Description);
        }

        [Fact]
        public async Task FaqViewsSentToTheCoordinatorAreKeptInTheCdrMessageLogWithTheirUser()
        {
            var questions = new[] { "When is the " + Guid.NewGuid().ToString("N").Substring(0, 8) + " office open?", "Where is the " + Guid.NewGuid().ToString("N").Substring(0, 8) + " office?" };
            var refused = new TaskCompletionSource<Dorneno.Kcs.Core.Messages.TokenFailedResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<Dorneno.Kcs.Core.Messages.TokenFailedResponse>(m => { refused.TrySetResult(m); return Task.CompletedTask; })))
            {
                // As the hub sends a FAQ's detail request in the signed-in user's session, with the FAQ as the search found it:
                // the first FAQ twice, the second once, and once more in a session nobody signed in to.
                foreach (var view in new[] { Tuple.Create(0, FaqPrograms.SessionId), Tuple.Create(0, FaqPrograms.SessionId), Tuple.Create(1, FaqPrograms.SessionId), Tuple.Create(1, "made-up") })
                {
                    await hub.Bus.Send(new FetchFaqDetailRequest { PartialDto = new Dorneno.Kcs.Faqs.Dtos.QuestionAnswerDto { Id = "t-9" + view.Item1, ObjectSource = "Dorneno.Kcs.Faqs.Typo3", ChannelQuestionAnswers = { new Dorneno.Kcs.Faqs.Dtos.ChannelQuestionAnswerDto { Question = questions[view.Item1] } } }, Handler = "Dorneno.Kcs.Faqs.Typo3", SessionId = view.Item2, UICulture = "nl-NL" });
                }
                Assert.Same(refused.Task, await Task.WhenAny(refused.Task, Task.Delay(TimeSpan.FromSeconds(30))));
            }
            // The Coordinator's LogMessageHandler keeps each audited view in the Cdr, with the FAQ and the session's user, and
            // not the refused one (the queue takes the messages of one second in any order: wait for the rows).
            var kept = "SELECT GROUP_CONCAT(IFNULL(UserId, 'none')) FROM " + _programs.CdrDatabase + ".MessageLog WHERE Name = 'Dorneno.Kcs.Faqs.Messages.FetchFaqDetailRequest' AND Content = @p0";
            var expected = new[] { FaqPrograms.UserId + "," + FaqPrograms.UserId, FaqPrograms.UserId };
            var watch = Stopwatch.StartNew();
            while (!expected.SequenceEqual(questions.Select(q => FaqPrograms.Execute(FaqPrograms.Server, kept, q) as string)) && watch.Elapsed < TimeSpan.FromSeconds(20)) await Task.Delay(200);
            Assert.Equal(expected, questions.Select(q => FaqPrograms.Execute(FaqPrograms.Server, kept, q) as string));
        }
    }

    /// <summary>
    /// The product connectors' jobs, as the Products Coordinator publishes them and the web hub's
    /// product queue gets the answers: each connector fetches from its CMS's stand-in.
    /// </summary>
    [Collection("FaqPrograms")]
    public class ProductConnectorTests
    {
        readonly FaqPrograms _programs;

        public ProductConnectorTests(FaqPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        static Dorneno.Kcs.Core.Dtos.SearchDto NameSearch(string word)
        {
            var search = new Dorneno.Kcs.Core.Dtos.SearchDto();
            search.StringCriteriaList.Add(new Dorneno.Kcs.Core.Dtos.StringCriteriaDto { Name = "Dorneno.Kcs.Products.Dtos.ProductDto.Name", Value = word });
            return search;
        }

        [Fact]
        public async Task GxPublicSearchFindsTheCatalogueProductsByName()
        {
            var word = "passport" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _programs.KnowledgeBases.GxPublic["gx-1"] = "Apply for a " + word;
            _programs.KnowledgeBases.GxPublic["gx-2"] = "Waste container";
            var answered = new TaskCompletionSource<Dorneno.Kcs.Products.Messages.SearchProductResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<Dorneno.Kcs.Products.Messages.SearchProductResponse>(r =>
            {
                if (r.Handler == "Dorneno.Kcs.Products.GXPublic.SearchProductHandler") answered.TrySetResult(r);
                return Task.CompletedTask;
            }), HubQueueName.PRODUCT))
            {
                await hub.Bus.Publish(new Dorneno.Kcs.Products.Messages.SearchProductRequest { MessageId = "m-gx", UICulture = "nl-NL", SearchDto = NameSearch(word) });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(30))) == answered.Task, "No GXPublic answer");
            }

            var product = Assert.Single(answered.Task.Result.ProductDtoList);
            Assert.Equal("gx-1", product.Id);
            Assert.Equal("Apply for a " + word, product.Name);
            Assert.True(product.Partial);
        }

        [Fact]
        public async Task PhpkbSearchFindsTheKnowledgeBaseArticlesByTheirKeywords()
        {
            var word = "parking" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _programs.KnowledgeBases.Phpkb["41"] = "Permit for " + word;
            _programs.KnowledgeBases.Phpkb["42"] = "Opening hours";
            var answered = new TaskCompletionSource<Dorneno.Kcs.Products.Messages.SearchProductResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<Dorneno.Kcs.Products.Messages.SearchProductResponse>(r =>
            {
                // An earlier test's search may still be answered on the hub's queue: the answer to this search names its word.
                if (r.Handler == "Dorneno.Kcs.Products.PHPKB.SearchProductHandler" && r.ProductDtoList.Any(p => p.Name.Contains(word))) answered.TrySetResult(r);
                return Task.CompletedTask;
            }), HubQueueName.PRODUCT))
            {
                await hub.Bus.Publish(new Dorneno.Kcs.Products.Messages.SearchProductRequest { MessageId = "m-phpkb", UICulture = "nl-NL", SearchDto = NameSearch(word) });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(30))) == answered.Task, "No PHPKB answer");
            }

            var product = Assert.Single(answered.Task.Result.ProductDtoList);
            Assert.Equal(new[] { "41", "Permit for " + word }, new[] { product.Id, product.Name });
        }

        [Fact]
        public async Task GxPublicDetailIsFetchedFromTheCatalogueWithItsRelatedProducts()
        {
            _programs.KnowledgeBases.GxPublic["gx-10"] = "Parking permit";
            _programs.KnowledgeBases.GxPublicRelated["gx-10"] = "gx-11";
            var answered = new TaskCompletionSource<Dorneno.Kcs.Products.Messages.FetchProductDetailResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<Dorneno.Kcs.Products.Messages.FetchProductDetailResponse>(r =>
            {
                answered.TrySetResult(r);
                return Task.CompletedTask;
            }), HubQueueName.PRODUCT))
            {
                await hub.Bus.Publish(new Dorneno.Kcs.Products.Messages.FetchProductDetailRequest
                {
                    MessageId = "m-gx-detail",
                    UICulture = "nl-NL",
                    ReturnAddress = HubQueueName.PRODUCT,
                    PartialDto = new Dorneno.Kcs.Products.Dtos.ProductDto { Id = "gx-10", ObjectSource = "Dorneno.Kcs.Products.GXPublic", Partial = true },
                });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(30))) == answered.Task, "No GXPublic detail");
            }

            var product = Assert.IsType<Dorneno.Kcs.Products.Dtos.ProductDto>(answered.Task.Result.DetailDto);
            Assert.False(product.Partial);
            Assert.Equal("gx-11", Assert.Single(product.RelatedEntityList).EntityId);
        }

        async Task<Dorneno.Kcs.Products.Dtos.ProductDto> FetchDetail(string id, string source)
        {
            var answered = new TaskCompletionSource<Dorneno.Kcs.Products.Messages.FetchProductDetailResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<Dorneno.Kcs.Products.Messages.FetchProductDetailResponse>(r =>
            {
                if ((r.DetailDto as Dorneno.Kcs.Products.Dtos.ProductDto)?.Id == id) answered.TrySetResult(r);
                return Task.CompletedTask;
            }), HubQueueName.PRODUCT, _programs.CatalogueFolder))
            {
                await hub.Bus.Publish(new Dorneno.Kcs.Products.Messages.FetchProductDetailRequest
                {
                    MessageId = "m-" + id,
                    UICulture = "nl-NL",
                    ReturnAddress = HubQueueName.PRODUCT,
                    PartialDto = new Dorneno.Kcs.Products.Dtos.ProductDto { Id = id, ObjectSource = source, Partial = true },
                });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(30))) == answered.Task, "No detail from " + source);
            }
            return (Dorneno.Kcs.Products.Dtos.ProductDto)answered.Task.Result.DetailDto;
        }

        [Fact]
        public async Task Typo3DetailIsFetchedFromTheSiteWithItsDescriptionAndRelatedProducts()
        {
            _programs.KnowledgeBases.Typo3Products["t3-1"] = "Building permit";
            _programs.KnowledgeBases.Typo3Related["t3-1"] = "t3-2";
            var product = await FetchDetail("t3-1", "Dorneno.Kcs.Products.Typo3");

            Assert.False(product.Partial);
            Assert.Contains("About Building permit", Assert.Single(product.Descriptions).Description);
            Assert.Equal(new[] { "t3-2" }, product.RelatedEntityList.Where(r => r.EntityType == Dorneno.Kcs.Core.Global.EntityFqdn.Product).Select(r => r.EntityId));
        }

        [Fact]
        public async Task SamenwerkendeCatalogiSearchFindsTheCatalogueProductsByName()
        {
            var word = "licence" + Guid.NewGuid().ToString("N").Substring(0, 8);
            _programs.KnowledgeBases.Catalogue["sc-1"] = "Market " + word;
            _programs.KnowledgeBases.Catalogue["sc-2"] = "Dog tax";
            var answered = new TaskCompletionSource<Dorneno.Kcs.Products.Messages.SearchProductResponse>();
            using (var hub = _programs.StartHub(h => h.Handle<Dorneno.Kcs.Products.Messages.SearchProductResponse>(r =>
            {
                if (r.Handler == "Dorneno.Kcs.SupportClasses.SamenwerkendeCatalogi.SearchProductHandler") answered.TrySetResult(r);
                return Task.CompletedTask;
            }), HubQueueName.PRODUCT, _programs.CatalogueFolder))
            {
                await hub.Bus.Publish(new Dorneno.Kcs.Products.Messages.SearchProductRequest { MessageId = "m-sc", UICulture = "nl-NL", SearchDto = NameSearch(word) });
                Assert.True(await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(30))) == answered.Task, "No Samenwerkende Catalogi answer");
            }

            var product = Assert.Single(answered.Task.Result.ProductDtoList);
            Assert.Equal("sc-1", product.Id);
            Assert.Equal("Market " + word, product.Name);
            Assert.Equal("Dorneno.Kcs.Products.SamenwerkendeCatalogi", product.ObjectSource);
        }

        [Fact]
        public async Task SamenwerkendeCatalogiDetailIsFetchedWithTheCataloguesDescription()
        {
            _programs.KnowledgeBases.Catalogue["sc-10"] = "Street party permit";
            var product = await FetchDetail("sc-10", "Dorneno.Kcs.Products.SamenwerkendeCatalogi");

            Assert.False(product.Partial);
            Assert.Equal("Street party permit", product.Name);
            Assert.Contains("About Street party permit", Assert.Single(product.Descriptions).Description);
        }
    }
}
