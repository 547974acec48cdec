using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The organizations Coordinator and Cdr, and the organizations web part (119), to whose hub
    /// queue they answer.
    /// </summary>
    public sealed class OrganizationsPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.organizations.coordinator";
        public const string Cdr = "dorneno.kcs.organizations.cdr";

        public WebPart Web { get; }

        public OrganizationsPrograms()
            : base(new[] { ("Dorneno.Kcs.Organizations.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Organizations.Cdr.exe", Cdr) },
                  new Dorneno.Kcs.Organizations.Cdr.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Organizations.Entities.Organization")
        {
            // The Cdr answers the Coordinator's searches once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Cdr)))
            {
                System.Threading.Thread.Sleep(200);
            }
            Web = new WebPart("119_Web", NativeDatabase);
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        void IDisposable.Dispose()
        {
            Web.Dispose();
            Dispose();
        }

        public void AddOrganization(string name, string emailAddress)
        {
            using (var connection = new MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + CdrDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO Organization (OrganizationId, Name, EmailAddress, IsMerged) VALUES (@id, @name, @email, 0)", connection);
                insert.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("N"));
                insert.Parameters.AddWithValue("@name", name);
                insert.Parameters.AddWithValue("@email", emailAddress);
                insert.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The organizations web part's hub as a browser calls it over SignalR: the hub sends the
    /// search to the Coordinator, whose saga publishes it; the Cdr answers from its store, and
    /// the web part pushes the answer to the caller.
    /// </summary>
    public class OrganizationsWebTests : IClassFixture<OrganizationsPrograms>
    {
        readonly OrganizationsPrograms _programs;

        public OrganizationsWebTests(OrganizationsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SearchOfTheHubGetsTheCdrsOrganizations()
        {
            var name = "Bakkerij" + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).ToArray());
            _programs.AddOrganization(name + " Noord", "noord@example.org");
            _programs.AddOrganization(name + " Zuid", "zuid@example.org");
            _programs.AddOrganization("Slagerij " + name, "slager@example.org");

            var found = await _programs.Web.Search(name, list => list.Count > 0);

            Assert.Equal(new[] { name + " Noord", name + " Zuid" }, found.Select(o => (string)o["Name"]).OrderBy(n => n));
        }

        [Fact]
        public async Task AnEmptyQueryIsAnsweredWithNoOrganizations()
        {
            _programs.AddOrganization("Empty query", "empty@example.org");

            var found = await _programs.Web.Search("", list => true);

            Assert.Empty(found);
        }
    }
}
