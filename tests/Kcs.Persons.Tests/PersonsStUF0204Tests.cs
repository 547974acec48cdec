using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Integrations.StUF.BG.v0310;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using ExternalData.Tests;
using Rebus.Routing.TypeBased;
using StUFBG.Register;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The persons Coordinator and the StUF-BG 0204 persons program (915, 462's handlers), which asks
    /// the KCS search service (324, under xsp4) for the StUF-BG register (its stand-in on this machine).
    /// </summary>
    public sealed class PersonsStUF0204Programs : AreaPrograms
    {
        public const string Coordinator = "dorneno.kcs.persons.coordinator";
        public const string StUF0204 = "dorneno.kcs.persons.stuf0204";
        static BgRegister _register;
        static KcsServiceHost _service;

        public PersonsStUF0204Programs()
            : base(new[] { ("Dorneno.Kcs.Persons.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Persons.StUF0204.exe", StUF0204) }, Settings(),
                  "Dorneno.Kcs.Persons.Entities.Person")
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null && !(File.Exists(subscriptions) && File.ReadAllText(subscriptions).Contains(StUF0204)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        public BgRegister Register => _register;

        public override void Dispose()
        {
            base.Dispose();
            _service.Dispose();
            _register.Dispose();
        }

        /// <summary>The program's handler settings as an installation sets them: the search service and the register's question address.</summary>
        static IList<ConfigurationVariableDto> Settings()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _register = new BgRegister(port);
            _service = new KcsServiceHost();
            var settings = new Dorneno.Kcs.Persons.StUF0204.DefaultConfigurationSettings().GetSettingsList();
            var values = new Dictionary<string, string>
            {
                ["HANDLERENABLED"] = "TRUE",
                ["EDPSERVICEURL"] = _service.Url,
                ["STUFQUESTIONURL"] = _register.Url,
                ["STUFVERSIONTYPE"] = "0310",
            };
            // Encrypted where the setting says so, as the configuration manager imports them.
            foreach (var setting in settings)
            {
                var value = values.ContainsKey(setting.Name) ? values[setting.Name] : setting.Value;
                setting.Value = setting.IsEncrypted ? Cryptographer.Encrypt(value) : value;
            }
            return settings;
        }
    }

    /// <summary>
    /// A person search on a BSN as the persons hub sends it: the Coordinator publishes it and the
    /// StUF0204 program answers with the register's person.
    /// </summary>
    public class PersonsStUF0204Tests : IClassFixture<PersonsStUF0204Programs>
    {
        readonly PersonsStUF0204Programs _programs;

        public PersonsStUF0204Tests(PersonsStUF0204Programs programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SearchOnBsnGetsTheRegistersPerson()
        {
            _programs.Register.Add(new NPSantwoord
            {
                Items = new object[] { new BSNe { Value = "123456782" } },
                geslachtsnaam = new Geslachtsnaame { Value = "Bakker" },
                voornamen = new Voornamene { Value = "Anna" },
                geboortedatum = new DatumMetIndicator { Value = 19751103 }
            });
            var found = new List<PersonDto>();
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var request = new SearchPersonRequest
            {
                LogOnName = "tester",
                SessionId = AreaPrograms.SessionId,
                UserId = AreaPrograms.UserId,
                UICulture = "nl-NL",
                SearchDto = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "Dorneno.Kcs.Persons.Dtos.PersonDto.AdministeredPersonDto.ServiceNumber", Value = "123456782", CompareType = StringCompareType.Equal } } }
            };
            using (var hub = _programs.StartHub(HubQueueName.PERSON, r => r.Map<SearchPersonRequest>(PersonsStUF0204Programs.Coordinator), h =>
            {
                h.Handle<SearchPersonResponse>(m => { lock (found) found.AddRange(m.PersonDtoList ?? new List<PersonDto>()); return Task.CompletedTask; });
                h.Handle<SearchStatusUpdated>(m => { if (m.SearchStatus.ActiveHandlers.Count == 0) done.TrySetResult(true); return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(request);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                await Task.Delay(500);
            }

            var person = Assert.Single(found);
            Assert.Equal(new[] { "Bakker", "Dorneno.Kcs.Persons.StUF0204" }, new[] { person.Details.FormalName.Surname, person.ObjectSource });
        }
    }
}
