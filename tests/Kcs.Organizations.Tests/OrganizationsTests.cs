using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Messages;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Areas.Tests
{
    public sealed class OrganizationsPrograms : AreaPrograms
    {
        public const string Coordinator = "dorneno.kcs.organizations.coordinator";
        public const string Cdr = "dorneno.kcs.organizations.cdr";

        public OrganizationsPrograms()
            : base(new[] { ("Dorneno.Kcs.Organizations.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Organizations.Cdr.exe", Cdr) },
                  new Dorneno.Kcs.Organizations.Cdr.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Organizations.Entities.Organization")
        {
            // The Cdr answers the Coordinator's searches once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Cdr)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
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
    /// An organization searched through the Coordinator, as the organizations hub sends it: the
    /// saga publishes the search, the Cdr answers from its store and the answer comes back to the hub.
    /// </summary>
    public class OrganizationsTests : IClassFixture<OrganizationsPrograms>
    {
        readonly OrganizationsPrograms _programs;

        public OrganizationsTests(OrganizationsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task FullTextSearchThroughTheCoordinatorGetsTheCdrsOrganizations()
        {
            var name = "Bakkerij" + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).ToArray());
            _programs.AddOrganization(name + " Noord", "noord@example.org");
            _programs.AddOrganization(name + " Zuid", "zuid@example.org");
            _programs.AddOrganization("Slagerij " + name, "slager@example.org");

            var response = await _programs.Ask<SearchOrganizationResponse>(HubQueueName.ORGANIZATION, OrganizationsPrograms.Coordinator,
                new FullTextSearchOrganizationRequest { Query = name }, r => r.OrganizationDtoList != null && r.OrganizationDtoList.Count > 0);

            Assert.Equal(new[] { name + " Noord", name + " Zuid" }, response.OrganizationDtoList.Select(o => o.Name).OrderBy(n => n));
        }

        [Fact]
        public async Task AnEmptyQueryIsAnsweredWithNoOrganizations()
        {
            _programs.AddOrganization("Empty query", "empty@example.org");

            var response = await _programs.Ask<SearchOrganizationResponse>(HubQueueName.ORGANIZATION, OrganizationsPrograms.Coordinator, new FullTextSearchOrganizationRequest { Query = "" });

            Assert.Empty(response.OrganizationDtoList);
        }
    }
}
