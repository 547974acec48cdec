using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using VelviVia.Mapping;
using VelviVia.Tests;
using VelviVia.WCF;
using Xunit;

namespace Integrations.Tests
{
    /// <summary>
    /// Connect as the worker hosts it: the WS entity service (209, message security) on an engine
    /// database whose Connect system keeps its cases in a book, on a free port of this machine.
    /// </summary>
    public sealed class ConnectEntityServiceHost : IDisposable
    {
        public const string SystemCode = "I37SYS";
        public const string Password = "secret";
        public const string CasesCollection = "Zaken";
        /// <summary>The same cases, identified by the number the engine gives them (IT_SEQUENCE), as a case reserved empty is.</summary>
        public const string NumberedCasesCollection = "Zaaknummers";
        public const string DocumentsCollection = "Documenten";
        public const string CaseDocumentsCollection = "Zaakdocumenten";
        public const string CitizensCollection = "Burgers";
        public const string UnknownCitizensCollection = "OnbekendeBurgers";
        public const string CaseTypesCollection = "Zaaktypen";
        readonly string Database;
        readonly string _systemCode;
        readonly string _engineFolder;
        readonly App _engine;
        readonly string _documentsBook;
        readonly string _citizensBook;
        readonly string _caseTypesBook;
        readonly ServiceHost _service;

        public string Url { get; }
        public string CasesBook { get; }

        /// <summary>A second host in the process takes a system code of its own: the service keeps the engine of a system
        /// (and its entity definitions) for a while by its code.</summary>
        public ConnectEntityServiceHost(string database, string systemCode = SystemCode)
        {
            Database = database;
            _systemCode = systemCode;
            _engineFolder = Path.Combine(Path.GetTempPath(), Database + "_" + Guid.NewGuid().ToString("N"));
            var app = _engine = ConnectEntityServiceTests.CreateEngine(Database, _engineFolder);
            var system = ConnectEntityServiceTests.AddSystem(app, Database, _systemCode, Password, CitizensCollection);
            var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)book).Application = app;
            Assert.True(book.NewItem("CONTAINER", "FOLDER", DornenoGlobal.DornenoGetUID(), CasesCollection, "ZAKEN"));
            CasesBook = ((IGaltaNia)book).ItemKey;
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('CASE', 'VelviVia.Entities.Case', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('I37CASEDEF', '" + system.SystemKey + "', 'CASE', 'FOLDER', '" + CasesBook + "', '" + CasesCollection + "', 'TEXT1', '" + CasesCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('I37CASEFM1', 'I37CASEDEF', 'SUBJECT1', 'Description', '0', '0')," +
                // The case's case type: a link to the case types' collection (its definition), cases and case types folders.
                " ('I37CASEFM2', 'I37CASEDEF', 'I37ZTDEF', 'CaseType', '0', '0'), ('I37CASEFM3', 'I37CASEDEF', 'DATE1', 'StartDate', '0', '0');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('I37ZNRDEF', '" + system.SystemKey + "', 'CASE', 'FOLDER', '" + CasesBook + "', '" + NumberedCasesCollection + "', 'IT_SEQUENCE', '" + NumberedCasesCollection + "', '0')");
            // The system's citizens (AddSystem's collection) in a book, identified by their BSN in TEXT1.
            var citizens = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)citizens).Application = app;
            Assert.True(citizens.NewItem("CONTAINER", "ADDRESS", DornenoGlobal.DornenoGetUID(), CitizensCollection));
            _citizensBook = ((IGaltaNia)citizens).ItemKey;
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('CITIZEN', 'VelviVia.Entities.Government.Citizen', 'VelviVia.Entities');" +
                "UPDATE ENTITYDEFINITION SET ITEM_KEY = '" + _citizensBook + "', UNIQUE_FIELD = 'TEXT1' WHERE MARK = '" + CitizensCollection + "';" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) SELECT 'I37CITFM1', ENTITYDEFINITION_KEY, 'FIRSTNAME', 'FirstName', '0', '0' FROM ENTITYDEFINITION WHERE MARK = '" + CitizensCollection + "'");
            // The citizens without a BSN, numbered by the system.
            var unknownCitizens = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)unknownCitizens).Application = app;
            Assert.True(unknownCitizens.NewItem("CONTAINER", "ADDRESS", DornenoGlobal.DornenoGetUID(), UnknownCitizensCollection));
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('I37UCITDEF', '" + system.SystemKey + "', 'CITIZEN', 'ADDRESS', '" + ((IGaltaNia)unknownCitizens).ItemKey + "', '" + UnknownCitizensCollection + "', 'IT_SEQUENCE', '" + UnknownCitizensCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('I37UCITFM1', 'I37UCITDEF', 'SURNAME', 'LastName', '0', '0')");
            // The system's case types in a book, identified by their code in TEXT1, with the systems that may
            // start (Initiators) or follow (Subscribers) their cases.
            var caseTypes = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)caseTypes).Application = app;
            Assert.True(caseTypes.NewItem("CONTAINER", "FOLDER", DornenoGlobal.DornenoGetUID(), CaseTypesCollection, "ZAAKTYPEN"));
            _caseTypesBook = ((IGaltaNia)caseTypes).ItemKey;
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('CASETYPE', 'VelviVia.Entities.CaseType', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('I37ZTDEF', '" + system.SystemKey + "', 'CASETYPE', 'FOLDER', '" + _caseTypesBook + "', '" + CaseTypesCollection + "', 'TEXT1', '" + CaseTypesCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED, VALUETYPE) VALUES " +
                "('I37ZTFM1', 'I37ZTDEF', 'SUBJECT1', 'Description', '0', '0', NULL), ('I37ZTFM2', 'I37ZTDEF', 'TEXT2', 'Initiators', '1', '0', 'String'), ('I37ZTFM3', 'I37ZTDEF', 'TEXT3', 'Subscribers', '1', '0', 'String')");
            // The system's documents, identified by TEXT1, the BerichtenBox feedback in TEXT2: the collection, and the
            // system's default documents (a definition without a collection name, as a document asked by identifier
            // alone is looked up) in the same book.
            var documents = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)documents).Application = app;
            Assert.True(documents.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), DocumentsCollection, "DOCUMENTEN"));
            _documentsBook = ((IGaltaNia)documents).ItemKey;
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('DOCUMENT', 'VelviVia.Entities.Document', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('I37DOCDEF', '" + system.SystemKey + "', 'DOCUMENT', 'DOCUMENT', '" + _documentsBook + "', '" + DocumentsCollection + "', 'TEXT1', '" + DocumentsCollection + "', '0'), " +
                "('I37DOCDFL', '" + system.SystemKey + "', 'DOCUMENT', 'DOCUMENT', '" + _documentsBook + "', NULL, 'TEXT1', '" + DocumentsCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED, VALUETYPE) VALUES ('I37DOCFM1', 'I37DOCDEF', 'TEXT2', 'Feedback', '1', '0', 'String'), ('I37DOCFM2', 'I37DOCDFL', 'TEXT2', 'Feedback', '1', '0', 'String');" +
                // The case documents, in the same book, identified by TEXT1 too, each of a case of the cases' collection.
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('CASEDOCUMENT', 'VelviVia.Entities.CaseDocument', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('I37CDOCDEF', '" + system.SystemKey + "', 'CASEDOCUMENT', 'DOCUMENT', '" + _documentsBook + "', '" + CaseDocumentsCollection + "', 'TEXT1', '" + CaseDocumentsCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('I37CDOCFM1', 'I37CDOCDEF', 'I37CASEDEF', 'Case', '0', '0');" +
                // The documents' files, asked by their key.
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('FILE', 'VelviVia.Entities.File', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('I37FILEDEF', '" + system.SystemKey + "', 'FILE', 'BLOB', NULL, NULL, 'ITEM_KEY', 'Bestanden', '0');");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/connect/webservices/EntityService.svc";
            listener.Stop();
            Common.SetConnectAppObject(app);
            _service = (ServiceHost)new EntityServiceFactory().CreateServiceHost(null, new[] { new Uri(Url) });
            _service.Open();
            // Mono's service host leaves an ambient transaction on the thread that opened it.
            System.Transactions.Transaction.Current = null;
        }

        /// <summary>A document of the documents' collection with the given identifier, made through the engine.</summary>
        public void AddDocument(string identifier)
        {
            var document = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
            document.Application = _engine;
            Assert.True(document.NewItem(_documentsBook, "DOCUMENT"));
            document.ItemDataRow["TEXT1"] = identifier;
            document.Commit();
        }

        /// <summary>A case document of the case documents' collection with the given identifier, linked to the case of the
        /// cases' collection with the given identifier (under 297's FOLDERDOC1), made through the entity service as the system.</summary>
        public void AddCaseDocument(string identifier, string caseIdentifier)
        {
            var service = new EntityService(_systemCode);
            Assert.NotNull(service.Insert(new VelviVia.Entities.CaseDocument { Identifier = identifier, CollectionIdentifier = CaseDocumentsCollection, Case = service.GetCase(caseIdentifier, CasesCollection) }));
            Assert.Equal(caseIdentifier, service.GetCaseDocument(identifier, CaseDocumentsCollection).Case?.Identifier);
        }

        /// <summary>A file of the document of the documents' collection with the given identifier, made through the
        /// engine (under DOCROOT), with the external id given (which Connect reads from ITEMTYPE_KEY2, or with EXTERNALIDCOLUMNEXISTS
        /// from IT_EXTID, kept there under RGBZ as 186 gives it); its key, which
        /// Connect's files are asked by.</summary>
        public string AddFile(string documentIdentifier, string fileName, string text, string externalId = null)
        {
            var path = Path.Combine(_engineFolder, fileName);
            File.WriteAllText(path, text);
            var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
            ((IGaltaNia)blob).Application = _engine;
            Assert.True(blob.NewItem(DocumentField(documentIdentifier, "ITEM_KEY"), "BLOB", "", path));
            if (externalId != null)
            {
                using (var connection = new MySql.Data.MySqlClient.MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + Database))
                {
                    connection.Open();
                    var command = new MySql.Data.MySqlClient.MySqlCommand("UPDATE ITEM SET ITEMTYPE_KEY2 = @id, IT_EXTID = CONCAT('RGBZ_', @id) WHERE ITEM_KEY = @key", connection);
                    command.Parameters.AddWithValue("@id", externalId);
                    command.Parameters.AddWithValue("@key", ((IGaltaNia)blob).ItemKey);
                    command.ExecuteNonQuery();
                }
            }
            return ((IGaltaNia)blob).ItemKey;
        }

        /// <summary>The text of the file with the given key, as the engine keeps it.</summary>
        public string FileText(string key)
        {
            return File.ReadAllText(((IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(key, _engine)).GetFileName());
        }

        /// <summary>A field of the file with the given key.</summary>
        public string FileField(string key, string field)
        {
            using (var connection = new MySql.Data.MySqlClient.MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + Database))
            {
                connection.Open();
                var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT " + field + " FROM ITEM WHERE ITEM_KEY = @key", connection);
                command.Parameters.AddWithValue("@key", key);
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>A case type of the case types' collection, the systems that may start (and follow) its cases named.</summary>
        public void AddCaseType(string code, string description, string initiators, string subscribers = null)
        {
            var caseType = GaltaNia.GetIGaltaNiaFromType("FOLDER");
            caseType.Application = _engine;
            Assert.True(caseType.NewItem(_caseTypesBook, "FOLDER"));
            caseType.ItemDataRow["TEXT1"] = code;
            caseType.ItemDataRow["SUBJECT1"] = description;
            caseType.ItemDataRow["TEXT2"] = initiators;
            caseType.ItemDataRow["TEXT3"] = subscribers;
            caseType.Commit();
        }

        /// <summary>A case of the cases' collection of the given case type, linked to the citizen of the citizens'
        /// collection with that BSN (under 297's FOLDERFOLD and ADDRESSFOLD), made through the entity service as the system.</summary>
        public void AddCase(string identifier, string description, string caseTypeCode, string citizenBsn)
        {
            var service = new EntityService(_systemCode);
            var caseType = service.GetCaseType(caseTypeCode, CaseTypesCollection);
            var added = service.Insert(new VelviVia.Entities.Case { Identifier = identifier, CollectionIdentifier = CasesCollection, Description = description, StartDate = DateTime.Today, CaseType = caseType });
            Assert.True(service.LinkEntity(added, service.GetCitizen(citizenBsn, CitizensCollection)));
            Assert.Equal(caseTypeCode, service.GetCase(identifier, CasesCollection).CaseType?.Identifier);
        }

        /// <summary>A citizen of the citizens' collection with the given BSN and first name, made through the engine.</summary>
        public void AddCitizen(string bsn, string firstName)
        {
            var citizen = GaltaNia.GetIGaltaNiaFromType("ADDRESS");
            citizen.Application = _engine;
            Assert.True(citizen.NewItem(_citizensBook, "ADDRESS"));
            citizen.ItemDataRow["TEXT1"] = bsn;
            citizen.ItemDataRow["FIRSTNAME"] = firstName;
            citizen.Commit();
        }

        /// <summary>The first name of the citizen of the citizens' collection with the given BSN.</summary>
        public string CitizenFirstName(string bsn)
        {
            using (var connection = new MySql.Data.MySqlClient.MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + Database))
            {
                connection.Open();
                var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT FIRSTNAME FROM ITEM WHERE IT_PARENT_KEY = @book AND TEXT1 = @bsn", connection);
                command.Parameters.AddWithValue("@book", _citizensBook);
                command.Parameters.AddWithValue("@bsn", bsn);
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>A field of the document of the documents' collection with the given identifier.</summary>
        public string DocumentField(string identifier, string field)
        {
            using (var connection = new MySql.Data.MySqlClient.MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + Database))
            {
                connection.Open();
                var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT " + field + " FROM ITEM WHERE IT_PARENT_KEY = @book AND TEXT1 = @identifier", connection);
                command.Parameters.AddWithValue("@book", _documentsBook);
                command.Parameters.AddWithValue("@identifier", identifier);
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>The number of cases (items not deleted) in the cases' book.</summary>
        public int Cases()
        {
            using (var connection = new MySql.Data.MySqlClient.MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + Database))
            {
                connection.Open();
                var command = new MySql.Data.MySqlClient.MySqlCommand("SELECT COUNT(*) FROM ITEM WHERE IT_PARENT_KEY = @book AND ITEM_DELETED IS NULL", connection);
                command.Parameters.AddWithValue("@book", CasesBook);
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        public void Dispose()
        {
            _service.Abort();
            ConnectEntityServiceTests.Exec("DROP DATABASE IF EXISTS " + Database);
            try { Directory.Delete(_engineFolder, true); } catch (IOException) { }
        }
    }
}
