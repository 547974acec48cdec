using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Cases.VelviVia;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Xunit;
using Case = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Case;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The cases Coordinator and the VelviVia case connector (334), its CONNECTURL pointed at the
    /// VelviVia entity service replacement on this machine.
    /// </summary>
    public sealed class CasesVelviViaPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.cases.coordinator";
        public const string Connector = "dorneno.kcs.cases.velvivia";
        public const string Collection = "Zaken";
        const int Port = 9161;
        readonly VelviViaEntityService _service;
        readonly InProcessConnector _connector;

        public VelviViaEntityService Service => _service;

        public CasesVelviViaPrograms()
            : base(new[] { ("Dorneno.Kcs.Cases.Coordinator.exe", Coordinator) }, Settings())
        {
            _service = new VelviViaEntityService(Port);
            _connector = new InProcessConnector(Connector,
                handlers => handlers.Register((bus, context) => new SearchCaseHandler(bus) { VelviViaClient = _service.Channel() }),
                routes => routes.MapAssemblyOf<SearchCaseRequest>(Coordinator));
            new StartupClass(_connector.Activator.Bus).Start();
        }

        /// <summary>The connector's default handler settings: the service on this machine, one cases' collection.</summary>
        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            var url = VelviViaEntityService.UrlOf(Port);
            var settings = new DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                if (setting.Name == "CONNECTURL") setting.Value = url;
                if (setting.Name == "CASECOLLECTIONIDETIFIERS") setting.Value = Collection;
                // Encrypted as the configuration manager imports them.
                if (setting.IsEncrypted) setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
            }
            return settings;
        }

        void IDisposable.Dispose()
        {
            _connector.Dispose();
            Dispose();
            _service.Dispose();
        }

        /// <summary>
        /// Sends the search from the cases hub queue to the Coordinator, as the web part's advanced
        /// search sends it, and gathers the cases answered until the Coordinator reports no
        /// searcher still active.
        /// </summary>
        public Task<List<CaseEntityDto>> Search(string descriptionStart) =>
            Search(new StringCriteriaDto { Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION", CompareType = StringCompareType.StartsWith, Value = descriptionStart });

        public async Task<List<CaseEntityDto>> Search(params StringCriteriaDto[] criteria)
        {
            var found = new List<CaseEntityDto>();
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var request = new SearchCaseRequest { SearchDto = new SearchDto(), SessionId = SessionId, UserId = UserId, UICulture = "nl-NL" };
            request.SearchDto.StringCriteriaList.AddRange(criteria);
            using (var hub = StartHub(HubQueueName.CASE, r => r.Map<SearchCaseRequest>(Coordinator), h =>
            {
                h.Handle<SearchCaseResponse>(m => { lock (found) found.AddRange(m.CaseDtoList ?? new List<CaseEntityDto>()); return Task.CompletedTask; });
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
    /// A case search published by the cases Coordinator reaches the VelviVia connector, which asks
    /// the VelviVia entity service for the cases of its collection and answers the hub.
    /// </summary>
    [Collection("Areas")]
    public class CasesVelviViaTests : IClassFixture<CasesVelviViaPrograms>
    {
        readonly CasesVelviViaPrograms _programs;

        public CasesVelviViaTests(CasesVelviViaPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task ADescriptionSearchGetsTheCasesOfVelviVia()
        {
            var service = _programs.Service.Channel();
            service.Insert(new Case { CollectionIdentifier = CasesVelviViaPrograms.Collection, Identifier = "Z-101", Description = "Lekkage dak Dorpsstraat", Status = "Open" });
            service.Insert(new Case { CollectionIdentifier = CasesVelviViaPrograms.Collection, Identifier = "Z-102", Description = "Lekkage kelder Kerkweg", Status = "Open" });
            service.Insert(new Case { CollectionIdentifier = CasesVelviViaPrograms.Collection, Identifier = "Z-103", Description = "Kapotte lantaarnpaal", Status = "Open" });

            var found = await _programs.Search("Lekkage");

            Assert.Equal(new[] { "Lekkage dak Dorpsstraat", "Lekkage kelder Kerkweg" }, found.Select(c => c.Description).OrderBy(d => d));
        }

        [Fact]
        public async Task ADescriptionOfSeveralWordsKeepsTheOtherCriteriaOfTheSearch()
        {
            var service = _programs.Service.Channel();
            service.Insert(new Case { CollectionIdentifier = CasesVelviViaPrograms.Collection, Identifier = "Z-201", Description = "Wateroverlast tuin Molenweg", Status = "Open" });
            service.Insert(new Case { CollectionIdentifier = CasesVelviViaPrograms.Collection, Identifier = "Z-202", Description = "Wateroverlast tuin Beukenlaan", Status = "Open" });

            var found = await _programs.Search(
                new StringCriteriaDto { Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID", CompareType = StringCompareType.StartsWith, Value = "Z-201" },
                new StringCriteriaDto { Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION", CompareType = StringCompareType.Like, Value = "Wateroverlast% %tuin%" });

            Assert.Equal(new[] { "Wateroverlast tuin Molenweg" }, found.Select(c => c.Description));
        }

        [Fact]
        public async Task ADescriptionThatVelviViaDoesNotKnowIsAnsweredWithNoCases()
        {
            var found = await _programs.Search("Onbekend");

            Assert.Empty(found);
        }
    }
}
