using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using VelviVia.Entities;
using VelviVia.Mapping;
using VelviVia.WCF;
using Xunit;

namespace VelviVia.Tests
{
    /// <summary>An outside EDI source, as a subscriber serves it (basic HTTP): it signs in as the Connect system and
    /// answers the documents it holds.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class EdiSource : VelviVia.EDI.Interface.IEDIClient
    {
        public readonly List<string> Asked = new List<string>();
        public List<Entity> Query(string sEntityType, VelviVia.EDI.Interface.Filter fConditions, string sProperty, bool bSortDescending, string sUserName) { return new List<Entity>(); }
        public Entity GetEntity(string sItemId, string sUserName)
        {
            lock (Asked) Asked.Add(sItemId);
            return sItemId == "EXT-1" ? new Document { Identifier = "EXT-1", Subject = "Permit kept outside" } : null;
        }
        public bool EntityInUse(string sItemId) { return false; }
        public int CountEntities() { return 1; }
        public VelviVia.EDI.Interface.ConnectCredentials ReturnCredentials() { return new VelviVia.EDI.Interface.ConnectCredentials { SystemIdentifier = "I6SYS", Password = "secret" }; }
        public List<Entity> QueryRelated(string sParentIdentifier, VelviVia.EDI.Interface.Filter filter) { return new List<Entity>(); }
        public Entity GetRelEntity(string sRelItemId) { return null; }
        public string GetIntroductionText(string sLanguage) { return string.Empty; }
        public string GetSearchableProperties() { return string.Empty; }
        public int CountRelated(string sParentIdentifier, VelviVia.EDI.Interface.Filter oFilter) { return 0; }
    }

    /// <summary>An outside event subscriber (basic HTTP): it signs in as the Connect system and keeps the events it is handed.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class EventSubscriber : VelviVia.Events.Interface.IEventHandler
    {
        public readonly List<VelviVia.Events.Interface.ItemEventData> Events = new List<VelviVia.Events.Interface.ItemEventData>();
        public bool HandleEvent(VelviVia.Events.Interface.ItemEventData oItemEventData) { lock (Events) Events.Add(oItemEventData); return true; }
        public VelviVia.Events.Interface.ConnectCredentials ReturnCredentials() { return new VelviVia.Events.Interface.ConnectCredentials { SystemIdentifier = "I6SYS", Password = "secret" }; }
    }

    /// <summary>EDI and event subscriptions (187/406, 389/325/336) on the engine's database of the QuanoBex.ini that the
    /// registry names; the subscribers outside are served in the test on this machine.</summary>
    [Collection("Connect registry")]
    public class SubscriptionTests : IDisposable
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        private const string Database = "i6_velvivia_subscriptions";
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "i6_velvivia_" + Guid.NewGuid().ToString("N"));
        private readonly string m_sBin = Path.GetDirectoryName(new Uri(typeof(SubscriptionTests).Assembly.CodeBase).LocalPath);
        private readonly string m_sIni;
        private readonly App m_App;
        private readonly string m_sSystemKey;

        public SubscriptionTests()
        {
            Directory.CreateDirectory(m_sDir);
            Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
            var csb = new MySqlConnectionStringBuilder(Server);
            m_sIni = Path.Combine(m_sDir, "QuanoBex.ini");
            System.IO.File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
                ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(m_sBin, "Sql", "MySql") +
                "\nCONNECTENABLED=1\nALLOWBASICAUTHCONNECT=1\nEVENTFORWARDINGINTERVAL=1\n");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(m_sDir, "registry"));
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\Dorneno\Settings"))
                key.SetValue("AdminIniPath", m_sIni);
            m_App = new App(m_sIni, null);
            m_App.DataConn.UpgradeDbVersion();
            var system = new ConnectSystem(m_App) { SystemCode = "I6SYS", Description = "I6SYS" };
            Assert.True(system.Insert());
            system.Password = "secret";
            Assert.True(system.Update());
            m_sSystemKey = system.SystemKey;
        }

        public void Dispose()
        {
            Exec("DROP DATABASE IF EXISTS " + Database);
            Directory.Delete(m_sDir, true);
        }

        private static void Exec(string sSql)
        {
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand(sSql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>A document book and the system's entity definition of documents in it (the administrator's set-up).</summary>
        private void AddDocumentCollection(string sDefinitionKey, string sMark)
        {
            var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((Dorneno.GaltaNia.IGaltaNia)book).Application = m_App;
            Assert.True(book.NewItem("CONTAINER", "DOCUMENT", Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), sMark));
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var cmd = new MySqlCommand("INSERT INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) SELECT 'DOCUMENT', 'VelviVia.Entities.Document', 'VelviVia.Entities' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ENTITYTYPE WHERE ENTITYTYPE_KEY = 'DOCUMENT');" +
                    "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES (@d, @s, 'DOCUMENT', 'DOCUMENT', @b, @m, 'TEXT1', @m, '0');" +
                    "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES (@f, @d, 'SUBJECT1', 'Subject', '0', '0')", conn);
                cmd.Parameters.AddWithValue("@d", sDefinitionKey);
                cmd.Parameters.AddWithValue("@s", m_sSystemKey);
                cmd.Parameters.AddWithValue("@b", ((Dorneno.GaltaNia.IGaltaNia)book).ItemKey);
                cmd.Parameters.AddWithValue("@m", sMark);
                cmd.Parameters.AddWithValue("@f", Guid.NewGuid().ToString("N"));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A failed event that the worker stores is removed again through the same instance (by its new key).</summary>
        [Fact]
        public void A_stored_failed_event_is_removed_through_its_instance()
        {
            var failed = new VelviVia.Events.ItemEventFailed(m_App)
            {
                Type = VelviVia.Events.ItemEvent.EventType.New,
                SourceApplication = "J1TEST",
                UserName = "JDOE",
                ItemType = "DOCUMENT",
                ItemKey = "K1",
                EventTimeStamp = "20260101120000",
                EventData = "DOCUMENT",
                FailedReason = "Subscriber down"
            };
            Assert.True(failed.Insert());
            Assert.True(failed.Delete());
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                Assert.Equal(0L, Convert.ToInt64(new MySqlCommand("SELECT COUNT(*) FROM ITEMEVENTFAILED", conn).ExecuteScalar()));
            }
        }

        [Fact]
        public void An_EDI_subscriptions_shares_are_stored()
        {
            var other = new ConnectSystem(m_App) { SystemCode = "I69OTHER", Description = "I69OTHER" };
            Assert.True(other.Insert());
            string sKey = Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID();
            Assert.True(new VelviVia.EDI.Subscription.EDISubscription(m_App, sKey) { Description = "Shared permits", SharedSystemKeys = other.SystemKey }.Insert());
            // Read back as another process reads it (an engine of its own, whose cache is empty).
            Assert.Equal(other.SystemKey, new VelviVia.EDI.Subscription.EDISubscription(new App(m_sIni, null), sKey).SharedSystemKeys.Trim('|'));
        }

        [Fact]
        public void An_event_subscription_keeps_its_event_types_and_field_changes_when_its_description_changes()
        {
            string sKey = Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID();
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var cmd = new MySqlCommand("INSERT INTO EVENTSUBSCRIPTION (EVENTSUBSCRIPTION_KEY, DESCRIPTION, URL, EVENTTYPES_KEY, FIELDCHANGES_KEY) VALUES (@k, 'Permit changes', 'http://127.0.0.1:44402/events', 'New|Update', 'SUBJECT1')", conn);
                cmd.Parameters.AddWithValue("@k", sKey);
                cmd.ExecuteNonQuery();
            }
            // Loaded by its key and saved with a new description, as the subscription service saves it.
            var subscription = new VelviVia.Events.Subscription.EventSubscription(sKey, m_App) { Description = "Permit and shed changes" };
            Assert.True(subscription.Update());
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var cmd = new MySqlCommand("SELECT CONCAT(DESCRIPTION, '/', EVENTTYPES_KEY, '/', FIELDCHANGES_KEY) FROM EVENTSUBSCRIPTION WHERE EVENTSUBSCRIPTION_KEY = @k", conn);
                cmd.Parameters.AddWithValue("@k", sKey);
                Assert.Equal("Permit and shed changes/New|Update/SUBJECT1", Convert.ToString(cmd.ExecuteScalar()));
            }
        }

        [Fact]
        public void A_systems_password_survives_repeated_saves_and_a_change_of_case()
        {
            var system = new ConnectSystem(m_App) { SystemCode = "I69TWICE", Description = "I69TWICE" };
            Assert.True(system.Insert());
            Assert.True(system.Update());
            Assert.Equal("CHANGE_ME", new ConnectSystem(new App(m_sIni, null), system.SystemKey).Password);
            system.Password = "secret";
            Assert.True(system.Update());
            Assert.True(system.Update());
            Assert.Equal("secret", new ConnectSystem(new App(m_sIni, null), system.SystemKey).Password);
            system.Password = "Secret";
            Assert.True(system.Update());
            Assert.Equal("Secret", new ConnectSystem(new App(m_sIni, null), system.SystemKey).Password);
        }

        [Fact]
        public void A_stored_EDI_subscription_answers_the_entity_service_from_its_source()
        {
            AddDocumentCollection("I6EDIDEF", "I6EDIDOCS");
            var source = new EdiSource();
            using (var sourceHost = new ServiceHost(source, new Uri("http://127.0.0.1:44401/edi")))
            {
                sourceHost.AddServiceEndpoint(typeof(VelviVia.EDI.Interface.IEDIClient), new BasicHttpBinding(), "");
                sourceHost.Open();
                System.Transactions.Transaction.Current = null;

                // Stored as the administration stores it: a new subscription, then its definition and endpoint.
                var subscription = new VelviVia.EDI.Subscription.EDISubscription(m_App, Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID()) { Description = "Permits kept outside" };
                Assert.True(subscription.Insert());
                subscription.EntityDefinitionKey = "I6EDIDEF";
                subscription.EndpointURL = "http://127.0.0.1:44401/edi";
                Assert.True(subscription.Update());

                // The entity service over basic HTTP, hosted as the worker hosts it.
                const string Url = "http://127.0.0.1:44400/connect/webservices/BasicHttpEntityService.svc";
                Common.SetConnectAppObject(m_App);
                var host = (ServiceHost)new BasicEntityServiceFactory().CreateServiceHost(null, new[] { new Uri(Url) });
                host.Open();
                System.Transactions.Transaction.Current = null;
                var factory = new ChannelFactory<IBasicHttpEntityService>(new BasicHttpBinding { Namespace = "www.vendor.example/services" }, Url);
                IBasicHttpEntityService service = factory.CreateChannel();
                try
                {
                    string sToken = service.GetToken("I6SYS", "secret");
                    Document doc = service.GetDocument("EXT-1", "I6EDIDOCS", sToken);
                    Assert.NotNull(doc);
                    Assert.Equal("Permit kept outside", doc.Subject);
                    Assert.Equal("I6EDIDOCS", doc.CollectionIdentifier);
                    Assert.Contains("EXT-1", source.Asked);
                    Assert.Null(service.GetDocument("EXT-2", "I6EDIDOCS", sToken));
                }
                finally
                {
                    ((ICommunicationObject)service).Abort();
                    factory.Abort();
                    host.Abort();
                }
            }
        }

        [Fact]
        public void An_item_saved_through_the_engine_is_registered_by_the_event_plugin()
        {
            AddDocumentCollection("J1EVDEF", "J1EVDOCS");
            var subscription = new VelviVia.Events.Subscription.EventSubscription(Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), m_App)
            {
                Description = "Permit changes",
                EntityDefinition = "J1EVDEF",
                EndpointURL = "http://127.0.0.1:44402/events"
            };
            Assert.True(subscription.Insert());
            Assert.True(subscription.Update());
            // The engine started the event plug-in beside it when it opened (CONNECTENABLED); the program names itself.
            m_App.AppId = "J1TEST";

            Entity inserted = VelviVia.Entities.Library.AppEntity.GetAppEntityFromEntity(m_App,
                new Document { CollectionIdentifier = "J1EVDOCS", Identifier = "EV-2", Subject = "Permit for a shed" }, new ConnectSystem(m_App) { SystemCode = "I6SYS" }).Insert();
            Assert.NotNull(inserted);
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var cmd = new MySqlCommand("SELECT EVENTTYPE_KEY, APPLICATION_KEY, ITEMTYPE_KEY, EVENT_DATA FROM ITEMEVENT WHERE ITEM_KEY = @k ORDER BY EVENT_SEQ", conn);
                cmd.Parameters.AddWithValue("@k", inserted.DornenoUniqueID);
                var rows = new List<string>();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        rows.Add(reader.GetString(0) + "|" + reader.GetString(1) + "|" + reader.GetString(2) + "|" + reader.GetString(3));
                // The item type, then each field with its old and new value.
                Assert.Contains(rows, r => r.StartsWith("New|J1TEST|DOCUMENT|DOCUMENT\u0002ITEM_KEY\u0003\u0003" + inserted.DornenoUniqueID));
                Assert.Contains(rows, r => r.StartsWith("Update|J1TEST|DOCUMENT|DOCUMENT\u0002") && r.Contains("\u0002SUBJECT1\u0003\u0003Permit for a shed"));
                // Once each, the New first: the order in which they are delivered (EVENT_SEQ).
                Assert.Equal(new[] { "New", "Update" }, System.Linq.Enumerable.Select(rows, r => r.Substring(0, r.IndexOf('|'))));
            }
        }

        [Fact]
        public void A_published_event_is_forwarded_to_its_subscriber_by_the_worker()
        {
            AddDocumentCollection("I6EVDEF", "I6EVDOCS");
            var subscriber = new EventSubscriber();
            using (var subscriberHost = new ServiceHost(subscriber, new Uri("http://127.0.0.1:44402/events")))
            {
                subscriberHost.AddServiceEndpoint(typeof(VelviVia.Events.Interface.IEventHandler), new BasicHttpBinding(), "");
                subscriberHost.Open();
                System.Transactions.Transaction.Current = null;

                var subscription = new VelviVia.Events.Subscription.EventSubscription(Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), m_App)
                {
                    Description = "Permit changes",
                    EntityDefinition = "I6EVDEF",
                    EndpointURL = "http://127.0.0.1:44402/events"
                };
                Assert.True(subscription.Insert());
                Assert.True(subscription.Update());

                // A document of the collection inserted through Connect: its New and its Update, as the event plug-in (325) that
                // the engine started registers them.
                var system = new ConnectSystem(m_App) { SystemCode = "I6SYS" };
                Entity inserted = VelviVia.Entities.Library.AppEntity.GetAppEntityFromEntity(m_App,
                    new Document { CollectionIdentifier = "I6EVDOCS", Identifier = "EV-1", Subject = "Permit for a fence" }, system).Insert();
                Assert.NotNull(inserted);

                // The worker (515), started from its folder as the host 251 starts it, forwards the database's events.
                string sWorkerBin = Path.GetFullPath(Path.Combine(m_sBin, "..", "..", "..", "..", "515_VelviVia", "bin", "Debug"));
                var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(sWorkerBin, "VelviVia.Worker32.exe") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    RedirectStandardInput = true,
                    WorkingDirectory = sWorkerBin
                };
                // The worker's task locks in a folder of the test's own, and its QuanoBex.ini named by a registry of the
                // test's own (this process keeps the registry folder it first used, so the worker's is written as a file).
                psi.EnvironmentVariables["TMPDIR"] = m_sDir;
                string sKey = Path.Combine(m_sDir, "worker-registry", "LocalMachine", "software", "wow6432node", "dorneno", "settings");
                Directory.CreateDirectory(sKey);
                System.IO.File.WriteAllText(Path.Combine(sKey, "values.xml"), "<values><value name=\"AdminIniPath\" type=\"string\">" + System.Security.SecurityElement.Escape(m_sIni) + "</value></values>");
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(m_sDir, "worker-registry");
                using (var p = Process.Start(psi))
                {
                    var output = new System.Text.StringBuilder();
                    p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                    p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();
                    try
                    {
                        for (var until = DateTime.Now.AddSeconds(60); DateTime.Now < until && subscriber.Events.Count < 2; Thread.Sleep(250)) { }
                        lock (subscriber.Events)
                        {
                            // The New, then its Update (in the order the events were registered).
                            Assert.True(subscriber.Events.Count == 2, output.ToString());
                            Assert.Equal("New", subscriber.Events[0].EventType);
                            Assert.Equal("Update", subscriber.Events[1].EventType);
                            Assert.Equal(inserted.DornenoUniqueID, Assert.IsType<Document>(subscriber.Events[0].Entity).DornenoUniqueID);
                            var doc = Assert.IsType<Document>(subscriber.Events[1].Entity);
                            Assert.Equal("EV-1", doc.Identifier);
                            Assert.Equal("Permit for a fence", doc.Subject);
                        }
                    }
                    finally
                    {
                        if (!p.HasExited)
                            p.Kill();
                        p.WaitForExit(10000);
                    }
                }
            }
        }
    }
}
