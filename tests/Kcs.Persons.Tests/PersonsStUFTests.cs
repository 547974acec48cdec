using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
    /// The persons Coordinator and the StUF-BG persons connector (915), which asks the KCS search
    /// service (324, under xsp4) about the StUF-BG register stand-in on this machine.
    /// </summary>
    public sealed class PersonsStUFPrograms : AreaPrograms
    {
        public const string Coordinator = "dorneno.kcs.persons.coordinator";
        public const string StUF = "dorneno.kcs.persons.stuf0204";
        static BgRegister _register;
        static KcsServiceHost _service;

        public PersonsStUFPrograms()
            : base(new[] { ("Dorneno.Kcs.Persons.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Persons.StUF0204.exe", StUF) }, Settings(),
                  "Dorneno.Kcs.Persons.Entities.Person")
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null && !(File.Exists(subscriptions) && File.ReadAllText(subscriptions).Contains(StUF)))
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

        /// <summary>The connector's handler settings as an installation sets them: enabled, pointed at the search service and the register, which answers StUF-BG 0310 (the only version the search service asks).</summary>
        static IList<ConfigurationVariableDto> Settings()
        {
            _register = new BgRegister(int.Parse(Environment.GetEnvironmentVariable("STUFBG_TEST_PORT") ?? "9171"));
            _service = new KcsServiceHost();
            var settings = new Dorneno.Kcs.Persons.StUF0204.DefaultConfigurationSettings().GetSettingsList();
            var values = new Dictionary<string, string>
            {
                ["HANDLERENABLED"] = "TRUE",
                ["EDPSERVICEURL"] = _service.Url,
                ["STUFQUESTIONURL"] = _register.Url,
                ["STUFVERSIONTYPE"] = "0310",
                ["SENDERORGANIZATION"] = "1900",
                ["SENDERAPPLICATION"] = "KCS",
                ["RECIPIENTORGANIZATION"] = "1900",
                ["RECIPIENTAPPLICATION"] = "REGISTER",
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
    /// StUF-BG connector answers with the register's person.
    /// </summary>
    public class PersonsStUFTests : IClassFixture<PersonsStUFPrograms>
    {
        readonly PersonsStUFPrograms _programs;

        public PersonsStUFTests(PersonsStUFPrograms programs)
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
                geslachtsnaam = new Geslachtsnaame { Value = "Visser" },
                voornamen = new Voornamene { Value = "Jan" },
                geboortedatum = new DatumMetIndicator { Value = 19700101 }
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
            using (var hub = _programs.StartHub(HubQueueName.PERSON, r => r.Map<SearchPersonRequest>(PersonsStUFPrograms.Coordinator), h =>
            {
                h.Handle<SearchPersonResponse>(m => { lock (found) { found.AddRange(m.PersonDtoList ?? new List<PersonDto>()); if (found.Any()) done.TrySetResult(true); } return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(request);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
            }

            var person = Assert.Single(found);
            Assert.Equal(new[] { "Visser", "Dorneno.Kcs.Persons.StUF0204" }, new[] { person.Details.FormalName.Surname, person.ObjectSource });
        }
    }
}
