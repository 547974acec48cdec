using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Persons.VelviVia;
using Xunit;
using Citizen = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Citizen;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The persons Coordinator and the VelviVia person connector (426), its CONNECTURL pointed at
    /// the VelviVia entity service replacement on this machine.
    /// </summary>
    public sealed class PersonsVelviViaPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.persons.coordinator";
        public const string Connector = "dorneno.kcs.persons.velvivia";
        public const string Collection = "Burgers";
        const int Port = 9160;
        readonly VelviViaEntityService _service;
        readonly InProcessConnector _connector;

        public VelviViaEntityService Service => _service;

        public PersonsVelviViaPrograms()
            : base(new[] { ("Dorneno.Kcs.Persons.Coordinator.exe", Coordinator) }, Settings(), "Dorneno.Kcs.Persons.Entities.Person")
        {
            _service = new VelviViaEntityService(Port);
            _connector = new InProcessConnector(Connector,
                handlers => handlers.Register((bus, context) => new SearchPersonHandler(bus) { VelviViaClient = _service.Channel() }),
                routes => routes.MapAssemblyOf<SearchPersonRequest>(Coordinator));
            new StartupClass(_connector.Activator.Bus).Start();
        }

        /// <summary>The connector's default handler settings: the service on this machine, one citizens' collection.</summary>
        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            var url = VelviViaEntityService.UrlOf(Port);
            var settings = new DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                if (setting.Name == "CONNECTURL") setting.Value = url;
                if (setting.Name == "PERSONCOLLECTIONIDENTIFIERS") setting.Value = Collection;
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
            var service = _programs.Service.Channel();
            service.Insert(new Citizen { CollectionIdentifier = PersonsVelviViaPrograms.Collection, FirstName = "Anna", LastName = "Jansen", ZipCode = "1234AB" });
            service.Insert(new Citizen { CollectionIdentifier = PersonsVelviViaPrograms.Collection, FirstName = "Piet", LastName = "Jansen", ZipCode = "1234AC" });
            service.Insert(new Citizen { CollectionIdentifier = PersonsVelviViaPrograms.Collection, FirstName = "Kees", LastName = "Pieters", ZipCode = "5678CD" });
            service.Insert(new Citizen { CollectionIdentifier = "Elders", FirstName = "Joop", LastName = "Jansen", ZipCode = "1234AD" });

            var found = await _programs.Search("1234A");

            Assert.Equal(new[] { "Anna", "Piet" }, found.Select(p => p.Details.FormalName.FirstNames[0]).OrderBy(n => n));
            Assert.All(found, p => Assert.Equal("Jansen", p.Details.FormalName.Surname));
        }

        [Fact]
        public async Task AZipCodeThatVelviViaDoesNotKnowIsAnsweredWithNoPersons()
        {
            var found = await _programs.Search("9999Z");

            Assert.Empty(found);
        }
    }
}
