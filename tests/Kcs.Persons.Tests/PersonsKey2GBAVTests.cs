using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Messages;
using Rebus.NHibernate;
using Rebus.Pipeline;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using ExternalData.Tests;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The persons Coordinator and the Key2GBAV persons connector (384), which asks the KCS search
    /// service (324, under xsp4); with a GBA-V address set, the service asks the national register
    /// (its stand-in on this machine).
    /// </summary>
    public sealed class PersonsKey2GBAVPrograms : AreaPrograms
    {
        public const string Coordinator = "dorneno.kcs.persons.coordinator";
        public const string Key2GBAV = "dorneno.kcs.persons.key2gbav";
        static GbavStandIn _gbav;
        static KcsServiceHost _service;

        public PersonsKey2GBAVPrograms()
            : base(new[] { ("Dorneno.Kcs.Persons.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Persons.Key2GBAV.exe", Key2GBAV) }, Settings(),
                  "Dorneno.Kcs.Persons.Entities.Person")
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null && !(File.Exists(subscriptions) && File.ReadAllText(subscriptions).Contains(Key2GBAV)))
            {
                System.Threading.Thread.Sleep(200);
            }
            // The application setting that names the external data kept of a person: the e-mail address.
            ODataAnswers["ApplicationSettings/ExternalDataProperties"] = Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new { SETTINGVALUE =
                "<ExternalDataPropertyList><ExternalEntity ContentType=\"Dorneno.Kcs.Persons.Entities.Person\"><Property PropertyFqdn=\"Dorneno.Kcs.Persons.Dtos.PersonDto.EmailAddress\" /></ExternalEntity></ExternalDataPropertyList>" } });
        }

        public GbavStandIn Gbav => _gbav;

        public override void Dispose()
        {
            base.Dispose();
            _service.Dispose();
            _gbav.Dispose();
        }

        /// <summary>The connector's handler settings as an installation sets them: the search service, the GBA-V address and the users who may search.</summary>
        static IList<ConfigurationVariableDto> Settings()
        {
            _gbav = new GbavStandIn();
            _service = new KcsServiceHost();
            var settings = new Dorneno.Kcs.Persons.Key2GBAV.DefaultConfigurationSettings().GetSettingsList();
            var values = new Dictionary<string, string>
            {
                ["HANDLERENABLED"] = "TRUE",
                ["EDPSERVICEURL"] = _service.Url,
                ["WEBURL"] = _gbav.Url,
                ["AUTHORIZEDUSERLISTFORSEARCH"] = "tester",
                ["APPLICATION"] = "KCS",
                ["SUBSCRIBECODEGBA"] = "123456",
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
    /// Key2GBAV connector answers with the national register's person.
    /// </summary>
    public class PersonsKey2GBAVTests : IClassFixture<PersonsKey2GBAVPrograms>
    {
        readonly PersonsKey2GBAVPrograms _programs;

        public PersonsKey2GBAVTests(PersonsKey2GBAVPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        /// <summary>
        /// Sends a search on the BSN from the persons hub queue to the Coordinator and gathers the
        /// persons answered until the Coordinator reports no searcher still active (the connector
        /// answers a search that finds nobody with no response). Only the answers to this search
        /// count, told by its correlation id as the web part tells them: an earlier fixture's
        /// connector may complete its search after that fixture's Coordinator stopped, and this
        /// fixture's Coordinator then sends that search's last status to the hub queue.
        /// </summary>
        async Task<List<PersonDto>> SearchOnBsn(string bsn)
        {
            var found = new List<PersonDto>();
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var search = Guid.NewGuid().ToString();
            bool Ours() => MessageContext.Current.Headers[Headers.CorrelationId] == search;
            var request = new SearchPersonRequest
            {
                LogOnName = "tester",
                SessionId = AreaPrograms.SessionId,
                UserId = AreaPrograms.UserId,
                UICulture = "nl-NL",
                SearchDto = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "Dorneno.Kcs.Persons.Dtos.PersonDto.AdministeredPersonDto.ServiceNumber", Value = bsn, CompareType = StringCompareType.Equal } } }
            };
            using (var hub = _programs.StartHub(HubQueueName.PERSON, r => r.Map<SearchPersonRequest>(PersonsKey2GBAVPrograms.Coordinator), h =>
            {
                h.Handle<SearchPersonResponse>(m => { if (Ours()) lock (found) found.AddRange(m.PersonDtoList ?? new List<PersonDto>()); return Task.CompletedTask; });
                h.Handle<SearchStatusUpdated>(m => { if (Ours() && m.SearchStatus.ActiveHandlers.Count == 0) done.TrySetResult(true); return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(request, new Dictionary<string, string> { [Headers.CorrelationId] = search });
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                await Task.Delay(500);
                lock (found) return found.ToList();
            }
        }

        [Fact]
        public async Task SearchOnBsnGetsTheGbavPersonAndAnUnknownBsnNone()
        {
            _programs.Gbav.Add((1, 120, "123456782"), (1, 210, "Anna Maria"), (1, 240, "Bakker"), (1, 310, "19751103"), (8, 1110, "Kerkstraat"), (8, 1120, "12"), (8, 1160, "1234AB"));
            _programs.Gbav.Add((1, 120, "111222333"), (1, 210, "Piet"), (1, 240, "Jansen"));

            var found = await SearchOnBsn("123456782");
            var unknown = await SearchOnBsn("999999990");

            var person = Assert.Single(found);
            Assert.Equal(new[] { "Bakker", "Dorneno.Kcs.Persons.Key2GBAV" }, new[] { person.Details.FormalName.Surname, person.ObjectSource });
            Assert.Empty(unknown);
        }

        /// <summary>
        /// Base information published as a publisher on the shared subscriptions does: the
        /// connector subscribed to it at its start, and stores the person's external data.
        /// </summary>
        [Fact]
        public async Task PublishedBaseInformationIsStoredAsExternalData()
        {
            var subscriptions = Path.Combine(_programs.Folder, "subscriptions.json");
            const string topic = "Dorneno.Kcs.Core.Messages.ProcessBaseInfomationRequest, Dorneno.Kcs.Core.Messages";
            List<string> Subscribers() => Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(File.ReadAllText(subscriptions)).TryGetValue(topic, out var queues) ? queues : new List<string>();
            var watch = Stopwatch.StartNew();
            while (!Subscribers().Contains(PersonsKey2GBAVPrograms.Key2GBAV) && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(200);
            }
            Assert.Contains(PersonsKey2GBAVPrograms.Key2GBAV, Subscribers());

            var person = new PersonDto { Id = Guid.NewGuid().ToString("N"), ObjectSource = "Dorneno.Kcs.Persons.Key2GBAV", EmailAddress = "anna.bakker@example.org" };
            using (var publisher = new BuiltinHandlerActivator())
            {
                Configure.With(publisher)
                    .Serialization(z => z.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Transport(t => t.UseMsmqAsOneWayClient())
                    .Subscriptions(z => z.StoreInNDb())
                    .Start();
                await publisher.Bus.Publish(new ProcessBaseInfomationRequest { BaseList = new List<BaseDto> { person } });
            }

            List<string> stored;
            watch.Restart();
            while ((stored = _programs.Column(_programs.CdrDatabase, "select concat(e.ObjectContentType, '|', p.PropertyValue) from ExternalEntityData e join ExternalPropertyData p on p.ExternalEntityId = e.ExternalEntityId where e.ObjectId = @id", person.Id)).Count == 0
                && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(200);
            }
            Assert.Equal(new[] { "Dorneno.Kcs.Persons.Entities.Person|anna.bakker@example.org" }, stored);
        }
    }
}
