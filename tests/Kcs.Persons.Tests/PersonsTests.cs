using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Routing.TypeBased;
using Dorneno.Kcs.Persons.Messages;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The persons Coordinator and Cdr, and the persons web part (188), to whose hub queue they
    /// answer.
    /// </summary>
    public sealed class PersonsPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.persons.coordinator";
        public const string Cdr = "dorneno.kcs.persons.cdr";

        public WebPart Web { get; }

        public PersonsPrograms()
            : base(new[] { ("Dorneno.Kcs.Persons.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Persons.Cdr.exe", Cdr) },
                  new Dorneno.Kcs.Persons.Cdr.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Persons.Entities.Person")
        {
            // The Cdr answers the Coordinator's searches once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Cdr)))
            {
                System.Threading.Thread.Sleep(200);
            }
            Web = new WebPart("188_Web", NativeDatabase);
        }

        void IDisposable.Dispose()
        {
            Web.Dispose();
            Dispose();
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        public void AddPerson(string surname, string firstName, DateTime? dateOfBirth = null)
        {
            using (var connection = new MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + CdrDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO Person (PersonId, Surname, FirstName, DateOfBirth, ServiceNumber, ConfidentialityLevel, Gender, RoyalTitle, NameUsage, IsMerged) VALUES (@id, @surname, @first, @born, 0, 0, 0, 0, 0, 0)", connection);
                insert.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("N"));
                insert.Parameters.AddWithValue("@surname", surname);
                insert.Parameters.AddWithValue("@first", firstName);
                insert.Parameters.AddWithValue("@born", dateOfBirth);
                insert.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// A person searched through the persons web part's hub, as a browser calls it over SignalR:
    /// the hub sends the search to the Coordinator, whose saga publishes it; the Cdr answers from
    /// its store, and the web part pushes the answer to the caller.
    /// </summary>
    public class PersonsTests : IClassFixture<PersonsPrograms>
    {
        readonly PersonsPrograms _programs;

        public PersonsTests(PersonsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        /// <summary>
        /// The prefix and eight letters of a new GUID, a surname no earlier run stored.
        /// </summary>
        static string UniqueSurname(string prefix)
            => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).Replace("0", "a").Replace("1", "b").Replace("2", "c").Replace("3", "d").Replace("4", "e").Replace("5", "f").Replace("6", "g").Replace("7", "h").Replace("8", "i").Replace("9", "j");

        [Fact]
        public async Task SearchOfTheHubGetsTheCdrsPersons()
        {
            var surname = UniqueSurname("Jansen");
            _programs.AddPerson(surname, "Anna");
            _programs.AddPerson(surname, "Piet");
            _programs.AddPerson("Other" + surname.Substring(6), "Kees");

            var found = await _programs.Web.Search(surname, list => list.Count > 0);

            Assert.Equal(new[] { "Anna", "Piet" }, found.Select(p => (string)p["Details"]["FormalName"]["FirstNames"][0]).OrderBy(n => n));
        }

        [Fact]
        public async Task AnAdvancedSearchBornBeforeADayLeavesOutThoseBornOnIt()
        {
            var surname = UniqueSurname("Bakker");
            _programs.AddPerson(surname, "Anna", new DateTime(1980, 5, 9));
            _programs.AddPerson(surname, "Piet", new DateTime(1980, 5, 10));
            var searchDto = new
            {
                StringCriteriaList = new[] { new { Name = "Dorneno.Kcs.Persons.Dtos.PersonDto.Details.FormalName.Surname", Value = surname, CompareType = "EqualsTo" } },
                DateCriteriaList = new[] { new { Name = "Dorneno.Kcs.Persons.Dtos.PersonDto.Details.DateOfBirth", Value = new DateTime(1980, 5, 10), CompareType = "LessThan" } },
            };

            var found = await _programs.Web.AdvancedSearch(searchDto, list => list.Count > 0);

            Assert.Equal(new[] { "Anna" }, found.Select(p => (string)p["Details"]["FormalName"]["FirstNames"][0]));
        }

        [Fact]
        public async Task AnAdvancedSearchFindsASurnameWithAnApostrophe()
        {
            var surname = UniqueSurname("O'Brien");
            _programs.AddPerson(surname, "Sean");
            var searchDto = new
            {
                StringCriteriaList = new[] { new { Name = "Dorneno.Kcs.Persons.Dtos.PersonDto.Details.FormalName.Surname", Value = surname, CompareType = "EqualsTo" } },
            };

            var found = await _programs.Web.AdvancedSearch(searchDto, list => list.Count > 0);

            Assert.Equal(new[] { "Sean" }, found.Select(p => (string)p["Details"]["FormalName"]["FirstNames"][0]));
        }

        [Fact]
        public async Task AnEmptyQueryIsAnsweredWithNoPersons()
        {
            _programs.AddPerson("Empty", "Query");

            var found = await _programs.Web.Search("", list => true);

            Assert.Empty(found);
        }

        [Fact]
        public async Task ASearchOfAnUnknownSessionIsRefused()
        {
            var refused = new TaskCompletionSource<TokenFailedResponse>(TaskCreationOptions.RunContinuationsAsynchronously);
            var answered = false;
            using (var hub = _programs.StartHub("kcs.persons.tests", r => r.Map<FullTextSearchPersonRequest>(PersonsPrograms.Coordinator), h =>
            {
                h.Handle<TokenFailedResponse>(m => { refused.TrySetResult(m); return Task.CompletedTask; });
                h.Handle<SearchPersonResponse>(m => { answered = true; return Task.CompletedTask; });
            }))
            {
                await hub.Bus.Send(new FullTextSearchPersonRequest { Query = "Jansen", SessionId = "made-up", UICulture = "nl-NL" });

                Assert.Same(refused.Task, await Task.WhenAny(refused.Task, Task.Delay(TimeSpan.FromSeconds(60))));
                Assert.False(answered);
            }
        }

        [Fact]
        public void APrivateServiceNumberIsBlankedForTheUser()
        {
            var person = new Dorneno.Kcs.Persons.Dtos.PersonDto { AdministeredPersonDto = new Dorneno.Kcs.Persons.Dtos.AdministeredPersonDto { ServiceNumber = 123456782 } };

            person = Dorneno.Kcs.Persons.Entities.Person.ToPrivateDto(person, "|SERVICENUMBER|");

            Assert.Null(person.AdministeredPersonDto.ServiceNumber);
        }
    }
}
