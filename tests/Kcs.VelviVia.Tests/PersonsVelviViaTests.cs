using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Persons.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia;
using IEntityService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.IEntityService;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using VelviVia.Mapping;
using VelviVia.Tests;
using VelviVia.WCF;
using Xunit;
using Citizen = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Citizen;
using Case = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Case;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The persons Coordinator and the VelviVia person connector (426), its CONNECTURL pointed at
    /// the Connect entity service (209) on this machine, hosted as the worker hosts it on an engine
    /// database whose Connect system keeps its citizens in a book.
    /// </summary>
    public sealed class PersonsVelviViaPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.persons.coordinator";
        public const string Connector = "dorneno.kcs.persons.velvivia";
        public const string Collection = "Burgers";
        public const string SystemCode = "KCSPERSONS";
        public const string Password = "secret";
        public const string DocumentsConnector = "dorneno.kcs.documents.velvivia";
        public const string DocumentsCollection = "Documenten";
        public const string NewDocumentsCollection = "Post";
        public const string TasksConnector = "dorneno.kcs.tasks.velvivia";
        public const string TicketsCdr = "dorneno.kcs.tickets.cdr";
        public const string CasesConnector = "dorneno.kcs.cases.velvivia";
        public const string CasesCollection = "Zaken";
        public const string CasesCoordinator = "dorneno.kcs.cases.coordinator";
        public const string TicketTypeId = "5a1b2c3d4e5f60718293a4b5c6d7e8f9";
        public const string Database = "g23_kcs_persons";
        const string Url = "http://127.0.0.1:44600/connect/webservices/EntityService.svc";
        readonly string _engineFolder = Path.Combine(Path.GetTempPath(), Database + "_" + Guid.NewGuid().ToString("N"));
        readonly ServiceHost _service;
        readonly InProcessConnector _connector;
        readonly InProcessConnector _tasks;
        readonly App _engine;
        static string _documentsBook;

        public PersonsVelviViaPrograms()
            : base(new[] { ("Dorneno.Kcs.Persons.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Tickets.Cdr.exe", TicketsCdr),
                ("Dorneno.Kcs.Documents.VelviVia.exe", DocumentsConnector), ("Dorneno.Kcs.Cases.VelviVia.exe", CasesConnector), ("Dorneno.Kcs.Cases.Coordinator.exe", CasesCoordinator) }, Settings(), "Dorneno.Kcs.Persons.Entities.Person")
        {
            var app = ConnectEntityServiceTests.CreateEngine(Database, _engineFolder);
            // The books' files under the engine's folder, for the engine and the service's applications.
            File.AppendAllText(Path.Combine(_engineFolder, "QuanoBex.ini"), "DOCROOT=" + Path.Combine(_engineFolder, "docs") + "\n");
            app = new App(Path.Combine(_engineFolder, "QuanoBex.ini"), null);
            var system = ConnectEntityServiceTests.AddSystem(app, Database, SystemCode, Password, Collection);
            AddCitizensBook(app, system, Collection);
            AddDocumentsBook(app, system);
            AddTasksDefinition();
            AddCasesBook(app, system);
            _engine = app;
            // The KCS user, known to the engine as a user of its own.
            ConnectEntityServiceTests.Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7) VALUES ('U1', 'USRINFO', 'USERMENU', 'TESTER');" +
                " INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES ('" + Dorneno.NortaLia.DornenoEncrypt("TESTER") + "', '" + Dorneno.NortaLia.DornenoGetKCV("TESTER") +
                "', '" + Dorneno.NortaLia.DornenoEncrypt("U1") + "', '" + Dorneno.NortaLia.DornenoGetKCV("U1") + "')");
            Common.SetConnectAppObject(app);
            _service = (ServiceHost)new EntityServiceFactory().CreateServiceHost(null, new[] { new Uri(Url) });
            _service.Open();
            // Mono's service host leaves an ambient transaction on the thread that opened it.
            System.Transactions.Transaction.Current = null;

            // The handler as the connector's start registers it: it connects to CONNECTURL itself.
            _connector = new InProcessConnector(Connector,
                handlers => handlers.Register((bus, context) => new SearchPersonHandler(bus)),
                routes => routes.MapAssemblyOf<SearchPersonRequest>(Coordinator));
            new StartupClass(_connector.Activator.Bus).Start();
            // The tasks connector (459) on the same service: its search handler as its start registers it.
            _tasks = new InProcessConnector(TasksConnector,
                handlers => handlers.Register((bus, context) => new Dorneno.Kcs.Tasks.VelviVia.SearchTaskHandler(bus)),
                routes => routes.MapAssemblyOf<Dorneno.Kcs.Tasks.Messages.SearchTaskRequest>("dorneno.kcs.tasks.coordinator"));
        }

        /// <summary>A document of the documents' book with a file of the given text, made through the engine; the file's key.</summary>
        public string AddDocumentFile(string subject, string fileName, string text)
        {
            var document = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
            document.Application = _engine;
            Assert.True(document.NewItem(_documentsBook, "DOCUMENT"));
            document.ItemDataRow["SUBJECT1"] = subject;
            document.Commit();
            var path = Path.Combine(_engineFolder, fileName);
            File.WriteAllText(path, text);
            var file = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
            file.Application = _engine;
            Assert.True(file.NewItem(document.ItemKey, "BLOB", DornenoGlobal.DornenoGetUID(), path));
            return file.ItemKey;
        }

        /// <summary>The system's tasks: the workflow steps on the items of its documents' book (the TASK definition names the documents' definition).</summary>
        static void AddTasksDefinition()
        {
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('TASK', 'VelviVia.Entities.Task', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) SELECT 'KCSTASKDEF', SYSTEM_KEY, 'TASK', 'WORKFLOWLINKINSTANCE', 'KCSDOCDEF', 'Taken', 'IT_SEQUENCE', 'Taken', '0' FROM ENTITYDEFINITION WHERE ENTITYDEFINITION_KEY = 'KCSDOCDEF';" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('KCSTASKFM1', 'KCSTASKDEF', 'SUBJECT1', 'Subject', '0', '0')");
        }

        /// <summary>
        /// A user made through the engine, with its action books, and a document of the documents'
        /// book whose manual workflow has one step handed to the user, in the user's active book.
        /// </summary>
        public string AddStepForNewUser(string userName, string subject)
        {
            var user = (IGaltaNiaUser)GaltaNia.GetIGaltaNiaFromType("USRINFO");
            user.Application = _engine;
            Assert.True(user.NewItem(userName));
            user.InitActionBooks();
            var document = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
            document.Application = _engine;
            Assert.True(document.NewItem(_documentsBook, "DOCUMENT"));
            document.ItemDataRow["SUBJECT1"] = subject;
            document.Commit();
            var workflow = (IGaltaNiaWorkFlow)GaltaNia.GetIGaltaNiaFromType("WORKFLOW");
            workflow.Application = _engine;
            var step = workflow.AddManualWorkflow(document.ItemKey, true).AddManualActivity();
            step.ItemDataRow["SUBJECT1"] = subject;
            step.ItemDataRow["TEXT3"] = userName;
            step.ItemDataRow["NUM1"] = (double)Dorneno.DornenoApp.WorkFlow.LinkType.Action;
            step.Commit();
            GaltaNia.GetIGaltaNiaFromKey("AB_ACTIVE_" + Dorneno.EvdaBex.DornenoUser.ToUserKey18(userName), _engine, "CONTAINER").LinkItemByKey(step.ItemKey, "WFPENDINGITEM", false);
            return step.ItemKey;
        }

        /// <summary>The documents' collection in a book of its own, for the same system.</summary>
        static void AddDocumentsBook(App app, ConnectSystem system)
        {
            var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)book).Application = app;
            Assert.True(book.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), DocumentsCollection, "DOCUMENTEN"));
            _documentsBook = ((IGaltaNia)book).ItemKey;
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('DOCUMENT', 'VelviVia.Entities.Document', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('KCSDOCDEF', '" + system.SystemKey + "', 'DOCUMENT', 'DOCUMENT', '" + ((IGaltaNia)book).ItemKey + "', '" + DocumentsCollection + "', 'TEXT1', '" + DocumentsCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('KCSDOCFM1', 'KCSDOCDEF', 'SUBJECT1', 'Subject', '0', '0');" +
                // The new documents (527's NEWDOCUMENTCOLLECTIONIDENTIFIER) in a book of their own, numbered by the system.
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('KCSPOSTDEF', '" + system.SystemKey + "', 'DOCUMENT', 'DOCUMENT', '" + NewBook(app, NewDocumentsCollection) + "', '" + NewDocumentsCollection + "', 'IT_SEQUENCE', '" + NewDocumentsCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('KCSPOSTFM1', 'KCSPOSTDEF', 'SUBJECT1', 'Subject', '0', '0');" +
                // The documents' files.
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('FILE', 'VelviVia.Entities.File', 'VelviVia.Entities');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('KCSFILEDEF', '" + system.SystemKey + "', 'FILE', 'BLOB', NULL, NULL, 'IT_SEQUENCE', 'Bestanden', '0')");
        }

        static string NewBook(App app, string name)
        {
            var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)book).Application = app;
            Assert.True(book.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), name, name.ToUpperInvariant()));
            return ((IGaltaNia)book).ItemKey;
        }

        /// <summary>The cases' collection in a book of its own, numbered by the system; the case's ticket number (an integer extended property) in NUM1, its description and petitioner's name (which 334 searches by a word) in SUBJECT1 and TEXT2.</summary>
        static void AddCasesBook(App app, ConnectSystem system)
        {
            var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)book).Application = app;
            Assert.True(book.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), CasesCollection, "ZAKEN"));
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('CASE', 'VelviVia.Entities.Case', 'VelviVia.Entities');" +
                // The relation of a case's item and its documents' items.
                "INSERT INTO RELTYPE (RELTYPE_KEY, PARENT_TYPE, CHILD_TYPE) VALUES ('DOCUMENTDOC', 'DOCUMENT', 'DOCUMENT');" +
                "INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('KCSCASEDEF', '" + system.SystemKey + "', 'CASE', 'DOCUMENT', '" + ((IGaltaNia)book).ItemKey + "', '" + CasesCollection + "', 'IT_SEQUENCE', '" + CasesCollection + "', '0');" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED, VALUETYPE) VALUES ('KCSCASEFM1', 'KCSCASEDEF', 'NUM1', 'KCRS case number', '1', '0', 'Integer')," +
                " ('KCSCASEFM2', 'KCSCASEDEF', 'SUBJECT1', 'Description', '0', '0', NULL), ('KCSCASEFM3', 'KCSCASEDEF', 'TEXT2', 'PetitionerName', '0', '0', NULL)");
        }

        /// <summary>The collection's entity definition given a book, its entity type, identifier and field mappings.</summary>
        static void AddCitizensBook(App app, ConnectSystem system, string collection)
        {
            var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((IGaltaNia)book).Application = app;
            Assert.True(book.NewItem("CONTAINER", "ADDRESS", DornenoGlobal.DornenoGetUID(), collection));
            // The system acts for the KCS user who searches ("SYSTEM\user").
            ConnectEntityServiceTests.Exec("USE " + Database + ";" +
                "UPDATE CONNECTSYSTEMS SET SYSTEM_ALLOWIMPERSONATION = 1 WHERE SYSTEM_KEY = '" + system.SystemKey + "';" +
                "INSERT IGNORE INTO ENTITYTYPE (ENTITYTYPE_KEY, CLASSNAME, ASSEMBLY) VALUES ('CITIZEN', 'VelviVia.Entities.Government.Citizen', 'VelviVia.Entities');" +
                "UPDATE ENTITYDEFINITION SET ITEM_KEY = '" + ((IGaltaNia)book).ItemKey + "', UNIQUE_FIELD = 'TEXT1' WHERE MARK = '" + collection + "';" +
                "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) SELECT CONCAT(MARK, F.P), ENTITYDEFINITION_KEY, F.I, F.P, '0', '0' FROM ENTITYDEFINITION, " +
                "(SELECT 'FIRSTNAME' I, 'FirstName' P UNION SELECT 'SURNAME', 'LastName' UNION SELECT 'ZIPCODE', 'ZipCode') F WHERE MARK = '" + collection + "'");
        }

        /// <summary>A channel to the entity service, as the connectors open one (the system's password, HTTPS offloading's per-message credentials).</summary>
        public IEntityService Channel(string password = Password) => (IEntityService)new ConnectServiceConnection("tester", password, SystemCode, Url, true, "").VelviViaClient;

        /// <summary>The connector's default handler settings: the service on this machine, its system, one citizens' collection.</summary>
        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            var settings = new DefaultConfigurationSettings().GetSettingsList()
                .Concat(new Dorneno.Kcs.Documents.VelviVia.DefaultConfigurationSettings().GetSettingsList())
                .Concat(new Dorneno.Kcs.Cases.VelviVia.DefaultConfigurationSettings().GetSettingsList())
                .Concat(new Dorneno.Kcs.Tasks.VelviVia.DefaultConfigurationSettings().GetSettingsList())
                .Concat(new Dorneno.Kcs.Tickets.Cdr.DefaultConfigurationSettings().GetSettingsList()).ToList();
            // The Tickets Cdr: one ticket type with a list field, and its sync to the cases' collection of the service, for tickets whose "Soort" is a complaint.
            var ticketType = new Dorneno.Kcs.Tickets.Dtos.TicketTypeDto { Id = TicketTypeId, Title = "Melding", DefaultState = "nieuw", IsPublished = true,
                States = new FieldListDto { Entries = new List<FieldListEntryDto> { new FieldListEntryDto { Key = "nieuw", Title = "Nieuw" } } } };
            ticketType.Fields.Add(new FieldDto { Id = "soort-1", Title = "Soort", DataType = FieldDataType.List, FieldList = new FieldListDto { Entries = new List<FieldListEntryDto> { new FieldListEntryDto { Key = "K", Title = "Klacht" }, new FieldListEntryDto { Key = "V", Title = "Vraag" } } } });
            var tickets = new Dorneno.Kcs.Tickets.Dtos.TicketsConfigurationDto();
            tickets.TicketTypes.Add(ticketType);
            settings.Single(s => s.Name == "TICKETSCONFIGURATION").Value = Newtonsoft.Json.JsonConvert.SerializeObject(tickets);
            settings.Single(s => s.Name == "TICKETSYNCCONFIGURATION").Value = "<TicketSyncConfiguration><EnableSync>true</EnableSync><ConnectConfiguration><ConnectUrl>" + Url + "</ConnectUrl><SystemCode>" + SystemCode +
                "</SystemCode><User>tester</User><Password>" + Password + "</Password><CaseCollection>" + CasesCollection + "</CaseCollection><EnableHttpsOffloading>TRUE</EnableHttpsOffloading></ConnectConfiguration>" +
                "<SyncCriteriaList><SyncCriteria><Field>Soort</Field><Value>K</Value><Condition>AND</Condition></SyncCriteria></SyncCriteriaList></TicketSyncConfiguration>";
            foreach (var setting in settings)
            {
                if (setting.Name == "CONNECTURL") setting.Value = Url;
                if (setting.Name == "CONNECTSYSTEMCODE") setting.Value = SystemCode;
                if (setting.Name == "CONNECTPASSWORD") setting.Value = Password;
                // Credentials in each message: Mono's WCF keeps no security session.
                if (setting.Name == "ENABLEHTTPSOFFLOADING") setting.Value = "TRUE";
                if (setting.Name == "PERSONCOLLECTIONIDENTIFIERS") setting.Value = Collection;
                if (setting.Name == "DOCUMENTCOLLECTIONIDENTIFIERS") setting.Value = DocumentsCollection;
                if (setting.Name == "NEWDOCUMENTCOLLECTIONIDENTIFIER") setting.Value = NewDocumentsCollection;
                if (setting.Name == "CASECOLLECTIONIDETIFIERS") setting.Value = CasesCollection;
                // Documents only: no case-document collections.
                if (setting.Name == "DOCUMENTMETHOD") setting.Value = "0";
                // Encrypted as the configuration manager imports them.
                if (setting.IsEncrypted) setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
            }
            return settings;
        }

        void IDisposable.Dispose()
        {
            _connector.Dispose();
            _tasks.Dispose();
            Dispose();
            _service.Abort();
            ConnectEntityServiceTests.Exec("DROP DATABASE IF EXISTS " + Database);
            Directory.Delete(_engineFolder, true);
        }

        /// <summary>
        /// Sends the search from the persons hub queue to the Coordinator, as the web part's advanced
        /// search sends it, and gathers the persons answered until the Coordinator reports no
        /// searcher still active.
        /// </summary>
        public async Task<List<PersonDto>> Search(string zipCodeStart)
        {
            var found = new List<PersonDto>();
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var request = new SearchPersonRequest
            {
                SearchDto = new SearchDto(),
                SessionId = SessionId,
                UserId = UserId,
                LogOnName = "tester",
                UICulture = "nl-NL",
                AlternateSearchType = AlternateSearchType.None
            };
            request.SearchDto.StringCriteriaList.Add(new StringCriteriaDto { Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.ZIPCODE", CompareType = StringCompareType.StartsWith, Value = zipCodeStart });
            using (var hub = StartHub(HubQueueName.PERSON, r => r.Map<SearchPersonRequest>(Coordinator), h =>
            {
                h.Handle<SearchPersonResponse>(m => { lock (found) found.AddRange(m.PersonDtoList ?? new List<PersonDto>()); return Task.CompletedTask; });
                h.Handle<SearchStatusUpdated>(m => { if (m.SearchStatus.ActiveHandlers.Count == 0) done.TrySetResult(true); return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(request);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                await Task.Delay(500);
                lock (found) return found.ToList();
            }
        }
    }

    /// <summary>
    /// A document search as the Documents Coordinator publishes it, on the documents connector's
    /// queue, answered at the documents hub queue.
    /// </summary>
    public static class DocumentsVelviViaSearch
    {
        public static async Task<List<Dorneno.Kcs.Documents.Dtos.DocumentDto>> SearchDocuments(this PersonsVelviViaPrograms programs, string subject)
        {
            var found = new List<Dorneno.Kcs.Documents.Dtos.DocumentDto>();
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var request = new Dorneno.Kcs.Documents.Messages.SearchDocumentRequest
            {
                SearchDto = new SearchDto(),
                SessionId = AreaPrograms.SessionId,
                UserId = AreaPrograms.UserId,
                LogOnName = "tester",
                UICulture = "nl-NL",
                AlternateSearchType = AlternateSearchType.None
            };
            request.SearchDto.StringCriteriaList.Add(new StringCriteriaDto { Name = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.SUBJECT", CompareType = StringCompareType.Equal, Value = subject });
            using (var hub = programs.StartHub(HubQueueName.DOCUMENT, r => r.Map<Dorneno.Kcs.Documents.Messages.SearchDocumentRequest>(PersonsVelviViaPrograms.DocumentsConnector), h =>
            {
                h.Handle<Dorneno.Kcs.Documents.Messages.SearchDocumentResponse>(m => { lock (found) found.AddRange(m.DocumentDtoList ?? new List<Dorneno.Kcs.Documents.Dtos.DocumentDto>()); return Task.CompletedTask; });
                h.Handle<SearchCompleted>(m => { done.TrySetResult(true); return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(request);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                await Task.Delay(1000);
                lock (found) return found.ToList();
            }
        }
    }

    /// <summary>
    /// The cases search box's query as the cases hub sends it, to the cases Coordinator, whose
    /// saga publishes it to the case sources; the cases gathered until no searcher is active.
    /// </summary>
    public static class CasesVelviViaSearch
    {
        public static async Task<List<Dorneno.Kcs.Cases.Dtos.CaseEntityDto>> SearchCases(this PersonsVelviViaPrograms programs, string query)
        {
            var found = new List<Dorneno.Kcs.Cases.Dtos.CaseEntityDto>();
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var request = new Dorneno.Kcs.Cases.Messages.FullTextSearchCaseRequest { Query = query, SessionId = AreaPrograms.SessionId, UICulture = "nl-NL" };
            using (var hub = programs.StartHub(HubQueueName.CASE, r => r.Map<Dorneno.Kcs.Cases.Messages.FullTextSearchCaseRequest>(PersonsVelviViaPrograms.CasesCoordinator), h =>
            {
                h.Handle<Dorneno.Kcs.Cases.Messages.SearchCaseResponse>(m => { lock (found) found.AddRange(m.CaseDtoList ?? new List<Dorneno.Kcs.Cases.Dtos.CaseEntityDto>()); return Task.CompletedTask; });
                h.Handle<SearchStatusUpdated>(m => { if (m.SearchStatus.ActiveHandlers.Count == 0) done.TrySetResult(true); return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(request);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                await Task.Delay(1000);
                lock (found) return found.ToList();
            }
        }
    }

    /// <summary>
    /// A task search as the Tasks Coordinator publishes it, on the tasks connector's queue,
    /// answered at the tasks hub queue.
    /// </summary>
    public static class TasksVelviViaSearch
    {
        public static async Task<List<Dorneno.Kcs.Tasks.Dtos.TaskDto>> SearchTasks(this PersonsVelviViaPrograms programs, string logOnName)
        {
            var found = new List<Dorneno.Kcs.Tasks.Dtos.TaskDto>();
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var request = new Dorneno.Kcs.Tasks.Messages.SearchTaskRequest
            {
                SearchDto = new SearchDto(),
                SessionId = AreaPrograms.SessionId,
                UserId = AreaPrograms.UserId,
                LogOnName = logOnName,
                UICulture = "nl-NL"
            };
            using (var hub = programs.StartHub(HubQueueName.TASK, r => r.Map<Dorneno.Kcs.Tasks.Messages.SearchTaskRequest>(PersonsVelviViaPrograms.TasksConnector), h =>
            {
                h.Handle<Dorneno.Kcs.Tasks.Messages.SearchTaskResponse>(m => { lock (found) found.AddRange(m.TaskDtoList ?? new List<Dorneno.Kcs.Tasks.Dtos.TaskDto>()); return Task.CompletedTask; });
                h.Handle<SearchCompleted>(m => { done.TrySetResult(true); return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(request);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                await Task.Delay(1000);
                lock (found) return found.ToList();
            }
        }
    }

    /// <summary>
    /// A person search published by the persons Coordinator reaches the VelviVia connector, which
    /// asks the VelviVia entity service for the citizens of its collection and answers the hub.
    /// </summary>
    [Collection("Areas")]
    public class PersonsVelviViaTests : IClassFixture<PersonsVelviViaPrograms>
    {
        readonly PersonsVelviViaPrograms _programs;

        public PersonsVelviViaTests(PersonsVelviViaPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AZipCodeSearchGetsTheCitizensOfVelviVia()
        {
            var service = _programs.Channel();
            service.Insert(new Citizen { CollectionIdentifier = PersonsVelviViaPrograms.Collection, Identifier = "B1", FirstName = "Anna", LastName = "Jansen", ZipCode = "1234AB" });
            service.Insert(new Citizen { CollectionIdentifier = PersonsVelviViaPrograms.Collection, Identifier = "B2", FirstName = "Piet", LastName = "Jansen", ZipCode = "1234AC" });
            service.Insert(new Citizen { CollectionIdentifier = PersonsVelviViaPrograms.Collection, Identifier = "B3", FirstName = "Kees", LastName = "Pieters", ZipCode = "5678CD" });

            var found = await _programs.Search("1234A");

            Assert.Equal(new[] { "Anna", "Piet" }, found.Select(p => p.Details.FormalName.FirstNames[0]).OrderBy(n => n));
            Assert.All(found, p => Assert.Equal("Jansen", p.Details.FormalName.Surname));
        }

        [Fact]
        public async Task ADocumentSearchGetsTheDocumentsOfVelviViaBySubject()
        {
            var service = _programs.Channel();
            service.Insert(new Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Document { CollectionIdentifier = PersonsVelviViaPrograms.DocumentsCollection, Identifier = "D1", Subject = "Vergunning schuur" });
            service.Insert(new Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Document { CollectionIdentifier = PersonsVelviViaPrograms.DocumentsCollection, Identifier = "D2", Subject = "Vergunning garage" });

            var found = await _programs.SearchDocuments("Vergunning garage");

            Assert.Equal(new[] { "D2" }, found.Select(d => d.Identification));
            Assert.Equal("Dorneno.Kcs.Documents.VelviVia", found[0].ObjectSource);
        }

        [Fact]
        public async Task ADocumentSubjectThatVelviViaDoesNotKnowIsAnsweredWithNoDocuments()
        {
            var found = await _programs.SearchDocuments("Onbekend onderwerp");

            Assert.Empty(found);
        }

        [Fact]
        public async Task ATaskSearchGetsTheStepsInTheUsersActiveBook()
        {
            var step = _programs.AddStepForNewUser("BEHANDELAAR", "Bel de aanvrager terug");

            var found = await _programs.SearchTasks("behandelaar");

            Assert.Equal(new[] { step }, found.Select(t => t.Id));
            Assert.Equal("Bel de aanvrager terug", found[0].CustomerQuestion);
        }

        [Fact]
        public async Task AFileOfAVelviViaDocumentIsFetched()
        {
            var file = _programs.AddDocumentFile("Brief aan Jansen", "brief.txt", "Geachte heer Jansen");

            var response = await _programs.Ask<Dorneno.Kcs.Documents.Messages.FileDocumentDownloadResponse>(HubQueueName.DOCUMENT, PersonsVelviViaPrograms.DocumentsConnector,
                new Dorneno.Kcs.Documents.Messages.FileDocumentDownloadRequest(file, "brief.txt") { FileDocument = new FileDocumentDto { ObjectSource = "Dorneno.Kcs.Documents.VelviVia" }, ReturnAddress = HubQueueName.DOCUMENT, LogOnName = "tester" });

            Assert.Equal("brief.txt", response.OriginalFileName);
            Assert.Equal("Geachte heer Jansen", File.ReadAllText(response.LocalFileName));
        }

        /// <summary>
        /// A mail linked to a case of Connect, as the cases hub sends the link: 334's saga (from its
        /// exe) has 527's (from its exe) fetch the mail from the email component (its queue played
        /// here), add it as a document with the mail's file to Connect, linked to the case, and
        /// answers the hub; the case's documents in Connect then hold it. A link to a case that
        /// Connect does not know is answered Failed.
        /// </summary>
        [Fact]
        public async Task AMailLinkedToACaseIsFiledIntoTheCaseInConnect()
        {
            var zaak = _programs.Channel().Insert(new Case { CollectionIdentifier = PersonsVelviViaPrograms.CasesCollection });
            var deleted = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            using (_programs.StartHub("dorneno.kcs.email.coordinator", r => { }, h =>
            {
                h.Handle<Dorneno.Kcs.Email.Messages.FetchEmailAsFileRequest>(async (bus, request) =>
                {
                    // As Receive answers: the mail saved as an .eml file behind a download ticket.
                    var ticket = DownloadTicket.CreateFromByteArray(System.Text.Encoding.UTF8.GetBytes("Subject: Bezwaar WOZ\r\n\r\nGeachte heer"), request.SessionId, "mail.eml");
                    await bus.Advanced.Routing.Send(PersonsVelviViaPrograms.DocumentsConnector, new Dorneno.Kcs.Email.Messages.FetchEmailAsFileResponse { DownloadTicketId = ticket.TicketId, Subject = "Bezwaar WOZ", EndDate = DateTime.Now, UniqueId = request.UniqueId, SessionId = request.SessionId, UserId = request.UserId, MessageId = request.MessageId });
                });
                h.Handle<Dorneno.Kcs.Email.Messages.DeleteEmailRequest>(request => { deleted.TrySetResult(request.EntityId); return Task.CompletedTask; });
            }))
            {
                // A case that Connect does not know: the add fails, and the link is answered so (the mail stays).
                var unknown = await _programs.Ask<Dorneno.Kcs.Cases.Messages.LinkToCaseResponse>(HubQueueName.CASE, PersonsVelviViaPrograms.CasesConnector, new Dorneno.Kcs.Cases.Messages.LinkToCaseRequest(
                    new Dorneno.Kcs.Cases.Dtos.CaseEntityDto { Id = PersonsVelviViaPrograms.CasesCollection + "|999999", ObjectSource = "Dorneno.Kcs.Cases.VelviVia" }, new Dorneno.Kcs.Cases.Dtos.CaseObjectDto { ObjectId = "mail-6", ObjectType = "Email" }));
                var response = await _programs.Ask<Dorneno.Kcs.Cases.Messages.LinkToCaseResponse>(HubQueueName.CASE, PersonsVelviViaPrograms.CasesConnector, new Dorneno.Kcs.Cases.Messages.LinkToCaseRequest(
                    new Dorneno.Kcs.Cases.Dtos.CaseEntityDto { Id = zaak.GetUniqueId(), ObjectSource = "Dorneno.Kcs.Cases.VelviVia" }, new Dorneno.Kcs.Cases.Dtos.CaseObjectDto { ObjectId = "mail-7", ObjectType = "Email" }));

                Assert.Equal(ActionResult.Failed, unknown.Result);
                Assert.Equal(ActionResult.Success, response.Result);
                Assert.Equal("mail-7", await deleted.Task);
            }
            var document = Assert.Single(_programs.Channel().GetLinkedEntities(zaak, "Document", PersonsVelviViaPrograms.NewDocumentsCollection));
            Assert.Equal("Bezwaar WOZ", ((Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Document)document).Subject);
            // The mail's file under the document (the engine's BLOB item), fetched through 527 as any file of a document.
            var file = Assert.Single(_programs.Column(PersonsVelviViaPrograms.Database, "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'BLOB' AND IT_PARENT_KEY = @id", document.DornenoUniqueID));
            var download = await _programs.Ask<Dorneno.Kcs.Documents.Messages.FileDocumentDownloadResponse>(HubQueueName.DOCUMENT, PersonsVelviViaPrograms.DocumentsConnector,
                new Dorneno.Kcs.Documents.Messages.FileDocumentDownloadRequest(file, "Bezwaar WOZ.eml") { FileDocument = new FileDocumentDto { ObjectSource = "Dorneno.Kcs.Documents.VelviVia" }, ReturnAddress = HubQueueName.DOCUMENT, LogOnName = "tester" });
            Assert.Equal("Subject: Bezwaar WOZ\r\n\r\nGeachte heer", File.ReadAllText(download.LocalFileName));
        }

        /// <summary>
        /// A mail's add request sent again with its UniqueId (as 334 sends its saga's id) finds
        /// 527's saga of the first: the mail is fetched from the email component once, not filed
        /// twice.
        /// </summary>
        [Fact]
        public async Task ARepeatedAddOfAMailAsDocumentFetchesTheMailOnce()
        {
            var fetched = new List<string>();
            var first = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            using (_programs.StartHub("dorneno.kcs.email.coordinator", r => { }, h => h.Handle<Dorneno.Kcs.Email.Messages.FetchEmailAsFileRequest>(request =>
            {
                lock (fetched) fetched.Add(request.EmailId);
                first.TrySetResult(true);
                return Task.CompletedTask;
            })))
            using (var hub = _programs.StartHub(HubQueueName.CASE, r => r.Map<Dorneno.Kcs.Documents.Messages.AddDocumentAsEmailRequest>(PersonsVelviViaPrograms.DocumentsConnector), h => { }))
            {
                var request = new Dorneno.Kcs.Documents.Messages.AddDocumentAsEmailRequest { UniqueId = Guid.NewGuid().ToString(), MessageId = "add-mail-8", EmailId = "mail-8", SessionId = PersonsVelviViaPrograms.SessionId, UserId = PersonsVelviViaPrograms.UserId, Document = new Dorneno.Kcs.Documents.Dtos.DocumentDto() };
                await hub.Bus.Send(request);
                Assert.Same(first.Task, await Task.WhenAny(first.Task, Task.Delay(TimeSpan.FromSeconds(60))));
                // The first saga is stored once its handler has ended.
                await Task.Delay(1000);
                await hub.Bus.Send(request);
                await Task.Delay(3000);
                lock (fetched) Assert.Equal(new[] { "mail-8" }, fetched);
            }
        }

        [Fact]
        public async Task AWordOfTheCasesSearchBoxFindsTheCaseOfConnectThatHoldsIt()
        {
            var service = _programs.Channel();
            var zaak = service.Insert(new Case { CollectionIdentifier = PersonsVelviViaPrograms.CasesCollection, Description = "Lekkage dak Dorpsstraat" });
            service.Insert(new Case { CollectionIdentifier = PersonsVelviViaPrograms.CasesCollection, Description = "Kapotte lantaarnpaal" });

            Assert.Equal(new[] { zaak.GetUniqueId() }, (await _programs.SearchCases("dak")).Select(c => c.Id));
            Assert.Empty(await _programs.SearchCases("fietspad"));
        }

        [Fact]
        public async Task ACreatedTicketIsSyncedAsACaseOfVelviVia()
        {
            var number = await CreateTicket("K");

            Assert.Contains(number, await CaseNumbersOnceHolding(number));
        }

        [Fact]
        public async Task ATicketThatMissesTheSyncCriteriaGetsNoCase()
        {
            var missed = await CreateTicket("V");
            // The store syncs one ticket after the other: once the next ticket's case is there, the first one's sync has run.
            var next = await CreateTicket("K");

            Assert.DoesNotContain(missed, await CaseNumbersOnceHolding(next));
        }

        /// <summary>Issues a ticket with the given "Soort" as the tickets hub sends it; its number.</summary>
        async Task<int> CreateTicket(string soort)
        {
            var ticket = new Dorneno.Kcs.Tickets.Dtos.TicketDto
            {
                Id = Guid.NewGuid().ToString("N"),
                TicketTypeId = PersonsVelviViaPrograms.TicketTypeId,
                Description = "Losliggende stoeptegel",
                State = "nieuw",
                HandlerList = new List<Dorneno.Kcs.Tickets.Dtos.TicketHandlerDto> { new Dorneno.Kcs.Tickets.Dtos.TicketHandlerDto { Id = Guid.NewGuid().ToString("N"), HandlerId = AreaPrograms.UserId, HandlerType = Dorneno.Kcs.Tickets.Dtos.HandlerType.Employee, IsActive = true } },
                RelatedEntityList = new List<Dorneno.Kcs.Tickets.Dtos.RelatedEntityDto>(),
                FieldDataList = new List<Dorneno.Kcs.Tickets.Dtos.TicketFieldDataDto> { new Dorneno.Kcs.Tickets.Dtos.TicketFieldDataDto { Id = Guid.NewGuid().ToString("N"), FieldId = "soort-1", FieldType = FieldDataType.List, Data = soort } },
                ThirdParties = new List<Dorneno.Kcs.Tickets.Dtos.TicketThirdPartyDto>(),
            };
            var response = await _programs.Ask<Dorneno.Kcs.Tickets.Messages.CreateOrUpdateTicketResponse>(HubQueueName.TICKET, PersonsVelviViaPrograms.TicketsCdr,
                new Dorneno.Kcs.Tickets.Messages.CreateOrUpdateTicketRequest { Ticket = ticket, UniqueId = ticket.Id }, r => r.UniqueId == ticket.Id);
            Assert.Equal(ActionResult.Success, response.Result);
            return response.Ticket.Number;
        }

        /// <summary>The ticket numbers of the service's cases, once the given one is among them or after a minute.</summary>
        async Task<List<int>> CaseNumbersOnceHolding(int number)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            List<int> numbers;
            while (!(numbers = _programs.Channel().GetCasesFromCollection(PersonsVelviViaPrograms.CasesCollection, null).Where(c => c.ExtendedProperties != null)
                .SelectMany(c => c.ExtendedProperties.OfType<Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.ExtendedPropertyIntegerValue>().Where(p => p.Name == "KCRS case number").Select(p => p.Value)).ToList()).Contains(number)
                && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(500);
            }
            return numbers;
        }

        [Fact]
        public void AConnectorWithAWrongPasswordIsRefused()
        {
            Assert.ThrowsAny<FaultException>(() => _programs.Channel("wrong").GetCollectionIdentifiers("CITIZEN"));
        }

        [Fact]
        public async Task AZipCodeThatVelviViaDoesNotKnowIsAnsweredWithNoPersons()
        {
            var found = await _programs.Search("9999Z");

            Assert.Empty(found);
        }
    }
}
