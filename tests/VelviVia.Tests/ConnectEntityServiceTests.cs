using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Dorneno.DornenoApp;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Entity = VelviVia.Entities.Entity;
using EntityRelationType = VelviVia.Entities.EntityRelationType;
using VelviVia.Mapping;
using VelviVia.WCF;
using Xunit;

namespace VelviVia.Tests
{
    /// <summary>The Connect entity service over basic HTTP (209), hosted as the worker (515) hosts it, through
    /// BasicEntityServiceFactory on this machine, on the engine's database of the QuanoBex.ini that the registry names.</summary>
    [Collection("Connect registry")]
    public class ConnectEntityServiceTests : IDisposable
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        private const string Database = "g23_connect_entity";
        private const string Url = "http://127.0.0.1:42410/connect/webservices/BasicHttpEntityService.svc";
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "g23_connect_entity_" + Guid.NewGuid().ToString("N"));
        private readonly ServiceHost m_Host;
        private readonly ChannelFactory<IBasicHttpEntityService> m_Factory;

        public ConnectEntityServiceTests()
        {
            var app = CreateEngine(Database, m_sDir);
            // Two systems, each with a collection of citizens of its own (the administrator's set-up).
            AddSystem(app, Database, "G23SYS", "secret", "G23CITIZENS");
            AddSystem(app, Database, "G23OTHER", "other", "G23OTHERCITIZENS");

            // As the worker's hosts do: the application first, then the factory's host at the address.
            Common.SetConnectAppObject(app);
            m_Host = (ServiceHost)new BasicEntityServiceFactory().CreateServiceHost(null, new[] { new Uri(Url) });
            m_Host.Open();
            // Mono's service host leaves an ambient transaction on the thread that opened it; the set-up written
            // after this would stay uncommitted and unseen by the service.
            System.Transactions.Transaction.Current = null;
            m_Factory = new ChannelFactory<IBasicHttpEntityService>(new BasicHttpBinding { Namespace = "www.vendor.example/services" }, Url);
        }

        /// <summary>A new engine database with Connect enabled, named by a QuanoBex.ini in the folder that the registry
        /// (Mono's, in the folder) names, as the worker finds it.</summary>
        public static App CreateEngine(string sDatabase, string sDir)
        {
            Directory.CreateDirectory(sDir);
            Exec("DROP DATABASE IF EXISTS " + sDatabase + "; CREATE DATABASE " + sDatabase);
            var csb = new MySqlConnectionStringBuilder(Server);
            string sIni = Path.Combine(sDir, "QuanoBex.ini");
            File.WriteAllText(sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + sDatabase +
                ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
                "\nCONNECTENABLED=1\nALLOWBASICAUTHCONNECT=1\nDOCROOT=" + Path.Combine(sDir, "docs") + "\nCONNECTMERGESTATUSFIELD=NUM1\nCONNECTMERGEDESCRIPTIONFIELD=TEXT9\n");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(sDir, "registry"));
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\Dorneno\Settings"))
                key.SetValue("AdminIniPath", sIni);

            var app = new App(sIni, null);
            app.DataConn.UpgradeDbVersion();
            return app;
        }

        public static ConnectSystem AddSystem(App app, string sDatabase, string sCode, string sPassword, string sCollection)
        {
            var system = new ConnectSystem(app) { SystemCode = sCode, Description = sCode };
            Assert.True(system.Insert());
            system.Password = sPassword;
            Assert.True(system.Update());
            using (var conn = new MySqlConnection(Server + ";database=" + sDatabase))
            {
                conn.Open();
                var cmd = new MySqlCommand("INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, MARK, DESCRIPTION, FIXED) VALUES (@k, @s, 'CITIZEN', 'ADDRESS', @m, @m, '0')", conn);
                cmd.Parameters.AddWithValue("@k", Guid.NewGuid().ToString("N"));
                cmd.Parameters.AddWithValue("@s", system.SystemKey);
                cmd.Parameters.AddWithValue("@m", sCollection);
                cmd.ExecuteNonQuery();
            }
            return system;
        }

        public void Dispose()
        {
            m_Factory.Abort();
            m_Host.Abort();
            Exec("DROP DATABASE IF EXISTS " + Database);
            Directory.Delete(m_sDir, true);
        }

        public static void Exec(string sSql)
        {
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand(sSql, conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void A_system_signs_in_and_lists_its_own_collections()
        {
            IBasicHttpEntityService service = m_Factory.CreateChannel();
            try
            {
                string sToken = service.GetToken("G23SYS", "secret");
                Assert.False(string.IsNullOrEmpty(sToken));

                var collections = service.GetCollectionIdentifiers("Citizen", sToken);
                Assert.Equal(new[] { "G23CITIZENS" }, collections.Rows.Cast<System.Data.DataRow>().Select(r => r["MARK"].ToString()).ToArray());

                // A wrong password and a made-up token are refused, with the refusal's text.
                Assert.Equal("Wrong system credentials.", Assert.ThrowsAny<FaultException>(() => service.GetToken("G23SYS", "wrong")).Message);
                Assert.Equal("Wrong system credentials.", Assert.ThrowsAny<FaultException>(() => service.GetCollectionIdentifiers("Citizen", "bm90IGEgdG9rZW4=")).Message);
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
            }
        }

        /// <summary>A system of its own (the service keeps a system's definitions for a while by its code) with documents
        /// (<system>DOCS, by TEXT1) and citizens (<system>CITIZENS, by TEXT1, first name FIRSTNAME) each in a book of its own, and the
        /// files; its token.</summary>
        private string AddDocumentsAndCitizens(IBasicHttpEntityService service, string sSystem)
        {
            var app = new App(Path.Combine(m_sDir, "QuanoBex.ini"), null);
            AddSystem(app, Database, sSystem, "secret", sSystem + "CITIZENS");
            var books = new[] { "DOCUMENT", "ADDRESS" }.Select(type =>
            {
                var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
                ((Dorneno.GaltaNia.IGaltaNia)book).Application = app;
                Assert.True(book.NewItem("CONTAINER", type, Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), type));
                return ((Dorneno.GaltaNia.IGaltaNia)book).ItemKey;
            }).ToArray();
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var cmd = new MySqlCommand("INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('DOCUMENT', 'VelviVia.Entities.Document', 'VelviVia.Entities'), ('CITIZEN', 'VelviVia.Entities.Government.Citizen', 'VelviVia.Entities'), ('FILE', 'VelviVia.Entities.File', 'VelviVia.Entities');" +
                    "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) SELECT CONCAT(@s, 'DOC'), SYSTEM_KEY, 'DOCUMENT', 'DOCUMENT', @d, CONCAT(@s, 'DOCS'), 'TEXT1', 'Permits', '0' FROM CONNECTSYSTEMS WHERE SYSTEM_CODE = @s;" +
                    "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) SELECT CONCAT(@s, 'FILE'), SYSTEM_KEY, 'FILE', 'BLOB', NULL, 'ITEM_KEY', 'Files', '0' FROM CONNECTSYSTEMS WHERE SYSTEM_CODE = @s;" +
                    "UPDATE ENTITYDEFINITION SET ITEM_KEY = @c, UNIQUE_FIELD = 'TEXT1' WHERE MARK = CONCAT(@s, 'CITIZENS');" +
                    "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) SELECT CONCAT(@s, 'CITFM'), ENTITYDEFINITION_KEY, 'FIRSTNAME', 'FirstName', '0', '0' FROM ENTITYDEFINITION WHERE MARK = CONCAT(@s, 'CITIZENS')", conn);
                cmd.Parameters.AddWithValue("@d", books[0]);
                cmd.Parameters.AddWithValue("@c", books[1]);
                cmd.Parameters.AddWithValue("@s", sSystem);
                cmd.ExecuteNonQuery();
            }
            return service.GetToken(sSystem, "secret");
        }

        [Fact]
        public void A_refused_insert_link_and_download_are_answered_with_their_refusals_text()
        {
            IBasicHttpEntityService service = m_Factory.CreateChannel();
            try
            {
                string sToken = AddDocumentsAndCitizens(service, "G69A");
                var doc = service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "G69ADOCS", Identifier = "P-69" }, sToken);
                var citizen = service.Insert(new VelviVia.Entities.Government.Citizen { CollectionIdentifier = "G69ACITIZENS", Identifier = "123456782" }, sToken);
                Assert.True(service.LinkEntity(doc, citizen, sToken));
                var file = service.InsertFile(new VelviVia.Entities.File { CollectionIdentifier = "P-69", ParentCollectionIdentifier = "G69ADOCS", ParentEntityType = "DOCUMENT", FileName = "permit.txt" }, sToken);
                service.UploadFilePart(System.Text.Encoding.UTF8.GetBytes("a permit"), file, null, true, sToken);

                Assert.Equal("The item already exists.", Assert.ThrowsAny<FaultException>(() => service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "G69ADOCS", Identifier = "P-69" }, sToken)).Message);
                Assert.Equal("The entities are already linked.", Assert.ThrowsAny<FaultException>(() => service.LinkEntity(doc, citizen, sToken)).Message);
                Assert.Equal("The file does not exist.", Assert.ThrowsAny<FaultException>(() => service.DownloadFileVersionByEntity(file, new VelviVia.Entities.FileVersion { VersionNumber = 9 }, sToken)).Message);
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
            }
        }

        [Fact]
        public void The_linked_lists_with_a_filter_and_no_record_window_answer_the_matching_entities()
        {
            IBasicHttpEntityService service = m_Factory.CreateChannel();
            try
            {
                string sToken = AddDocumentsAndCitizens(service, "G69B");
                var doc = service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "G69BDOCS", Identifier = "P-70" }, sToken);
                foreach (var name in new[] { "Bas", "Bert" })
                    Assert.True(service.LinkEntity(doc, service.Insert(new VelviVia.Entities.Government.Citizen { CollectionIdentifier = "G69BCITIZENS", Identifier = name, FirstName = name }, sToken), sToken));
                Func<string, VelviVia.Filters.Filter> filter = value =>
                {
                    var f = new VelviVia.Filters.Filter();
                    f.Add(new VelviVia.Filters.FilterCondition { PropertyName = "FirstName", Operator = "Like", PropertyValue = value });
                    return f;
                };
                var citizen = new VelviVia.Entities.Government.Citizen();
                Func<string, Entity[]>[] lists =
                {
                    value => service.GetLinkedEntities(doc, "CITIZEN", "G69BCITIZENS", filter(value), sToken),
                    value => service.GetLinkedEntities(doc, citizen, "G69BCITIZENS", filter(value), sToken),
                    value => service.GetLinkedEntitiesWithRelationType(doc, "CITIZEN", "G69BCITIZENS", EntityRelationType.Default, filter(value), sToken),
                    value => service.GetLinkedEntitiesWithRelationType(doc, citizen, "G69BCITIZENS", EntityRelationType.Default, filter(value), sToken),
                };
                foreach (var list in lists)
                {
                    Assert.Equal(new[] { "Bas", "Bert" }, list("B%").Select(e => e.Identifier).OrderBy(i => i));
                    Assert.Empty(list("Z%") ?? new Entity[0]);
                }
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
            }
        }

        [Fact]
        public void Entities_given_by_identifier_are_unlinked()
        {
            IBasicHttpEntityService service = m_Factory.CreateChannel();
            try
            {
                string sToken = AddDocumentsAndCitizens(service, "G69C");
                var doc = service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "G69CDOCS", Identifier = "P-71" }, sToken);
                foreach (var name in new[] { "Bas", "Bert" })
                    Assert.True(service.LinkEntity(doc, service.Insert(new VelviVia.Entities.Government.Citizen { CollectionIdentifier = "G69CCITIZENS", Identifier = name }, sToken), sToken));
                Assert.Equal(2, service.GetLinkedEntities(doc, "CITIZEN", "G69CCITIZENS", sToken).Length);

                Assert.True(service.UnlinkEntities(doc, new Entity[] { new VelviVia.Entities.Government.Citizen { CollectionIdentifier = "G69CCITIZENS", Identifier = "Bas" }, new VelviVia.Entities.Government.Citizen { CollectionIdentifier = "G69CCITIZENS", Identifier = "Bert" } }, sToken));
                Assert.Empty(service.GetLinkedEntities(doc, "CITIZEN", "G69CCITIZENS", sToken) ?? new Entity[0]);
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
            }
        }

        [Fact]
        public void The_roles_of_linked_citizens_are_read_with_their_names()
        {
            IBasicHttpEntityService service = m_Factory.CreateChannel();
            try
            {
                string sToken = AddDocumentsAndCitizens(service, "G69D");
                // A role is kept on the link's extension.
                File.AppendAllText(Path.Combine(m_sDir, "QuanoBex.ini"), "ITEMRELEXTENSIONEXIST=1\n");
                var app = new App(Path.Combine(m_sDir, "QuanoBex.ini"), null);
                foreach (var name in new[] { "Aanvrager", "Gemachtigde" })
                {
                    var role = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("ROLE");
                    role.Application = app;
                    Assert.True(role.NewItem("ROLE", "ROLE"));
                    role.ItemDataRow["SUBJECT1"] = name;
                    role.Commit();
                }
                var doc = service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "G69DDOCS", Identifier = "P-72" }, sToken);
                var citizens = new[] { "Bas", "Bert" }.Select(name => service.Insert(new VelviVia.Entities.Government.Citizen { CollectionIdentifier = "G69DCITIZENS", Identifier = name }, sToken)).ToArray();
                Assert.True(service.LinkEntityWithRole(doc, citizens[0], EntityRelationType.Simple, new VelviVia.Entities.Role { Name = "Aanvrager" }, sToken));
                Assert.True(service.LinkEntityWithRole(doc, citizens[1], EntityRelationType.Simple, new VelviVia.Entities.Role { Name = "Gemachtigde" }, sToken));

                Assert.Equal("Aanvrager", service.GetRole(doc, citizens[0], sToken).Name);
                Assert.Equal("Gemachtigde", service.GetRole(doc, citizens[1], sToken).Name);
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
            }
        }

        [Fact]
        public void Meetings_asked_with_a_window_of_one_are_counted_in_full()
        {
            var app = new App(Path.Combine(m_sDir, "QuanoBex.ini"), null);
            AddSystem(app, Database, "G69E", "secret", "G69ECITIZENS");
            var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((Dorneno.GaltaNia.IGaltaNia)book).Application = app;
            Assert.True(book.NewItem("CONTAINER", "FOLDER", Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), "Meetings"));
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var cmd = new MySqlCommand("INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('MEETING', 'VelviVia.Entities.Meeting', 'VelviVia.Entities');" +
                    "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) SELECT 'G69EMEETDEF', SYSTEM_KEY, 'MEETING', 'FOLDER', @b, 'G69EMEETINGS', 'TEXT1', 'Meetings', '0' FROM CONNECTSYSTEMS WHERE SYSTEM_CODE = 'G69E'", conn);
                cmd.Parameters.AddWithValue("@b", ((Dorneno.GaltaNia.IGaltaNia)book).ItemKey);
                cmd.ExecuteNonQuery();
            }
            IBasicHttpEntityService service = m_Factory.CreateChannel();
            try
            {
                string sToken = service.GetToken("G69E", "secret");
                foreach (var identifier in new[] { "M-1", "M-2" })
                    Assert.NotNull(service.Insert(new VelviVia.Entities.Meeting { CollectionIdentifier = "G69EMEETINGS", Identifier = identifier }, sToken));

                int iCount;
                Assert.Single(service.GetMeetings("G69EMEETINGS", new VelviVia.Filters.Filter { StartRecord = 0, EndRecord = 1 }, out iCount, sToken));
                Assert.Equal(2, iCount);
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
            }
        }

        [Fact]
        public void A_document_written_through_the_service_is_read_back_from_its_book()
        {
            string sBook;
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var app = new App(Path.Combine(m_sDir, "QuanoBex.ini"), null);
                var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
                ((Dorneno.GaltaNia.IGaltaNia)book).Application = app;
                Assert.True(book.NewItem("CONTAINER", "DOCUMENT", Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), "Permits"));
                sBook = ((Dorneno.GaltaNia.IGaltaNia)book).ItemKey;
                string sSystemKey = new MySqlCommand("SELECT SYSTEM_KEY FROM CONNECTSYSTEMS WHERE SYSTEM_CODE = 'G23SYS'", conn).ExecuteScalar().ToString();
                var cmd = new MySqlCommand("INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('G23DOCDEF', @s, 'DOCUMENT', 'DOCUMENT', @b, 'G23DOCS', 'TEXT1', 'Permits', '0');" +
                    "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('G23FM1', 'G23DOCDEF', 'SUBJECT1', 'Subject', '0', '0')", conn);
                cmd.Parameters.AddWithValue("@s", sSystemKey);
                cmd.Parameters.AddWithValue("@b", sBook);
                cmd.ExecuteNonQuery();
            }

            IBasicHttpEntityService service = m_Factory.CreateChannel();
            try
            {
                string sToken = service.GetToken("G23SYS", "secret");
                var doc = new VelviVia.Entities.Document { CollectionIdentifier = "G23DOCS", Identifier = "P-1", Subject = "Permit for a shed" };
                var inserted = service.Insert(doc, sToken);
                Assert.NotNull(inserted);
                Assert.False(string.IsNullOrEmpty(inserted.DornenoUniqueID));

                var read = service.GetDocument("P-1", "G23DOCS", sToken);
                Assert.Equal("Permit for a shed", read.Subject);
                Assert.Equal(inserted.DornenoUniqueID, read.DornenoUniqueID);
                Assert.Null(service.GetDocument("P-2", "G23DOCS", sToken));

                // The collection searched by a property: only the matching document.
                service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "G23DOCS", Identifier = "P-2", Subject = "Permit for a garage" }, sToken);
                var filter = new VelviVia.Filters.Filter();
                filter.Add(new VelviVia.Filters.FilterCondition { PropertyName = "Subject", Operator = "=", PropertyValue = "Permit for a garage" });
                Assert.Equal(new[] { "P-2" }, service.GetDocuments("G23DOCS", filter, sToken).Select(d => d.Identifier).ToArray());
            }
            finally
            {
                ((ICommunicationObject)service).Abort();
            }
        }
    }
}
