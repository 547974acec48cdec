using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using StUFZKN.Register;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The cases Coordinator and the StUF-ZKN connector (181), its question, free-message and
    /// asynchronous endpoints pointed at the StUF-ZKN case system stand-in on this machine
    /// (STUFZKN_TEST_PORT, default 22710).
    /// </summary>
    public sealed class CasesStUFPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.cases.coordinator";
        public const string StUF = "dorneno.kcs.cases.stuf";
        static ZknRegister _register;

        public ZknRegister Register => _register;

        public CasesStUFPrograms()
            : base(new[] { ("Dorneno.Kcs.Cases.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Cases.StUF.exe", StUF) }, Settings())
        {
            // The connector answers the Coordinator's publications once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(StUF)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _register = new ZknRegister(int.Parse(Environment.GetEnvironmentVariable("STUFZKN_TEST_PORT") ?? "22710"));
            var settings = new Dorneno.Kcs.Cases.StUF.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                switch (setting.Name)
                {
                    case "QUESTIONANSWERENDPOINT":
                    case "QUESTIONANSWERZSDMSENDPOINT":
                    case "RECEIVESYNCHRONOUSENDPOINT":
                    case "FREEMESSAGESENDPOINT":
                        setting.Value = _register.Url;
                        break;
                    case "IAMRESPONSIBLEFORADDOPERATION":
                        setting.Value = "TRUE";
                        break;
                }
                if (setting.IsEncrypted)
                {
                    setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
                }
            }
            return settings;
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        void IDisposable.Dispose()
        {
            Dispose();
            _register.Dispose();
        }
    }

    /// <summary>
    /// Case searches and creations sent to the Coordinator, which publishes them; the StUF-ZKN
    /// connector asks the case system and answers the cases hub queue.
    /// </summary>
    [Collection("Areas")]
    public class CasesStUFTests : IClassFixture<CasesStUFPrograms>
    {
        readonly CasesStUFPrograms _programs;

        public CasesStUFTests(CasesStUFPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        static SearchDto CaseNumber(string number)
        {
            var search = new SearchDto();
            search.StringCriteriaList.Add(new StringCriteriaDto { Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID", Value = number, CompareType = StringCompareType.EqualsTo });
            return search;
        }

        [Fact]
        public async Task ACaseNumberSearchGetsTheCaseOfTheCaseSystem()
        {
            var key = "ZKS" + new Random().Next(100000, 999999);
            _programs.Register.AddCase(key, "Aanvraag omgevingsvergunning", "Omgevingsvergunning", new DateTime(2026, 11, 2), bsn: "123456782", achternaam: "Jansen");
            _programs.Register.AddCase(key + "9", "Melding geluidsoverlast", "Melding", new DateTime(2026, 11, 3), bsn: "123456782", achternaam: "Jansen");

            var response = await _programs.Ask<SearchCaseResponse>(HubQueueName.CASE, CasesStUFPrograms.Coordinator, new SearchCaseRequest(CaseNumber(key)),
                r => r.Handler.StartsWith("Dorneno.Kcs.Cases.StUF"));

            var found = Assert.Single(response.CaseDtoList);
            Assert.Equal(new[] { key, "Aanvraag omgevingsvergunning", "Omgevingsvergunning", " Jansen", "Dorneno.Kcs.Cases.StUF" },
                new[] { found.Id, found.Description, found.CaseTypeName, found.PrimarySubjectName, found.ObjectSource });
            Assert.Equal(new DateTime(2026, 11, 2), found.RegisterDate);
        }

        [Fact]
        public async Task TheOrdinarySearchOnACaseNumberGetsTheCaseOfTheCaseSystem()
        {
            var key = "ZKS" + new Random().Next(100000, 999999);
            _programs.Register.AddCase(key, "Kapvergunning", "Omgevingsvergunning", new DateTime(2026, 11, 4), bsn: "123456782", achternaam: "Jansen");

            var response = await _programs.Ask<SearchCaseResponse>(HubQueueName.CASE, CasesStUFPrograms.Coordinator, new FullTextSearchCaseRequest { Query = key },
                r => r.Handler.StartsWith("Dorneno.Kcs.Cases.StUF"));

            Assert.Equal(key, Assert.Single(response.CaseDtoList).Id);
        }

        [Fact]
        public async Task ACreatedCaseGetsItsNumberFromTheCaseSystemAndIsKeptThere()
        {
            var description = "Aanvraag parkeervergunning " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var request = new CreateCaseRequest(new CaseEntityDto { Description = description, CaseTypeName = "Parkeervergunning", RegisterDate = new DateTime(2026, 12, 1) });

            var response = await _programs.Ask<CreateCaseResponse>(HubQueueName.CASE, CasesStUFPrograms.Coordinator, request, r => r.Handler.StartsWith("Dorneno.Kcs.Cases.StUF"));

            Assert.Equal(ActionResult.OK, response.Result);
            Assert.StartsWith("ZK2026", response.CaseDto.Id);
            var kept = Assert.Single(_programs.Register.Cases, c => c.Elements().Any(e => e.Name.LocalName == "identificatie" && e.Value == response.CaseDto.Id));
            Assert.Contains(kept.Elements(), e => e.Name.LocalName == "omschrijving" && e.Value == description);
        }

        [Fact]
        public async Task ThePersonsCasesAreFoundByTheirBSN()
        {
            var bsn = new Random().Next(100000000, 999999999).ToString();
            _programs.Register.AddCase("ZKB" + bsn + "2", "Aanvraag kapvergunning", "Kapvergunning", new DateTime(2026, 10, 5), bsn: bsn, achternaam: "de Vries");
            _programs.Register.AddCase("ZKB" + bsn + "1", "Bezwaar WOZ", "Bezwaar", new DateTime(2026, 10, 1), bsn: bsn, achternaam: "de Vries");
            _programs.Register.AddCase("ZKB" + bsn + "3", "Melding", "Melding", new DateTime(2026, 10, 1), bsn: "1" + bsn, achternaam: "Bakker");
            var request = new SearchRelatedCaseToEntity
            {
                SearchRelatedObject = new SearchRelatedObject { ObjectType = "Dorneno.Kcs.Persons.Entities.Person", ExtendedId = bsn },
                ReturnAddress = HubQueueName.CASE
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.CASE, CasesStUFPrograms.StUF, request);

            Assert.Equal(new[] { "ZKB" + bsn + "1", "ZKB" + bsn + "2" }, response.DtoList.Cast<CaseEntityDto>().Select(c => c.Id));
        }

        [Fact]
        public async Task ALinkedCaseIsFetchedByItsNumber()
        {
            var key = "ZKN" + new Random().Next(100000, 999999);
            _programs.Register.AddCase(key + "1", "Aanvraag subsidie", "Subsidie", new DateTime(2026, 9, 1), kvk: "12345678", achternaam: "Bakkerij B.V.");
            _programs.Register.AddCase(key + "2", "Vaststelling subsidie", "Subsidie", new DateTime(2026, 9, 2), kvk: "12345678", achternaam: "Bakkerij B.V.");
            var request = new SearchRelatedCaseToNative
            {
                SearchRelatedObjectList = new List<SearchRelatedObject> { new SearchRelatedObject { ObjectId = key + "2", ObjectType = "Dorneno.Kcs.Cases.Entities.CaseEntity", ObjectSource = "Dorneno.Kcs.Cases.StUF" } },
                ReturnAddress = HubQueueName.CASE
            };

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.CASE, CasesStUFPrograms.StUF, request);

            var found = Assert.Single(response.DtoList.Cast<CaseEntityDto>());
            Assert.Equal(new[] { key + "2", "Vaststelling subsidie", "Bakkerij B.V. " }, new[] { found.Id, found.Description, found.PrimarySubjectName });
        }

        [Fact]
        public async Task EachOfTwoLinkedCasesIsAnsweredOnce()
        {
            var key = "ZKD" + new Random().Next(100000, 999999);
            _programs.Register.AddCase(key + "1", "Aanvraag subsidie", "Subsidie", new DateTime(2026, 9, 1), kvk: "12345678", achternaam: "Bakkerij B.V.");
            _programs.Register.AddCase(key + "2", "Vaststelling subsidie", "Subsidie", new DateTime(2026, 9, 2), kvk: "12345678", achternaam: "Bakkerij B.V.");
            var request = new SearchRelatedCaseToNative
            {
                SearchRelatedObjectList = new List<SearchRelatedObject>
                {
                    new SearchRelatedObject { ObjectId = key + "1", ObjectType = "Dorneno.Kcs.Cases.Entities.CaseEntity", ObjectSource = "Dorneno.Kcs.Cases.StUF" },
                    new SearchRelatedObject { ObjectId = key + "2", ObjectType = "Dorneno.Kcs.Cases.Entities.CaseEntity", ObjectSource = "Dorneno.Kcs.Cases.StUF" }
                },
                ReturnAddress = HubQueueName.CASE
            };

            // The answer for the second case, which is sent last, so that no answer is left for the next test.
            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.CASE, CasesStUFPrograms.StUF, request,
                r => r.DtoList.Cast<CaseEntityDto>().Any(c => c.Id == key + "2"));

            // One answer per linked case, each holding that case alone.
            Assert.Equal(key + "2", Assert.Single(response.DtoList.Cast<CaseEntityDto>()).Id);
        }
    }
}
