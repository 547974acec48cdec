using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Routing.TypeBased;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The organizations Coordinator, Cdr and KvK connector (pointed at the KvK register stand-in
    /// on this machine), and the organizations web part (119), to whose hub queue they answer.
    /// </summary>
    public sealed class OrganizationsPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.organizations.coordinator";
        public const string Cdr = "dorneno.kcs.organizations.cdr";
        public const string Kvk = "dorneno.kcs.organizations.kvk";
        static KvkRegister _kvk;

        public KvkRegister KvkRegister => _kvk;

        public WebPart Web { get; }

        public OrganizationsPrograms()
            : base(new[] { ("Dorneno.Kcs.Organizations.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Organizations.Cdr.exe", Cdr), ("Dorneno.Kcs.Organizations.Kvk.exe", Kvk) },
                  Settings(),
                  "Dorneno.Kcs.Organizations.Entities.Organization")
        {
            // The Cdr answers the Coordinator's searches once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Cdr) && Read(subscriptions).Contains(Kvk)))
            {
                System.Threading.Thread.Sleep(200);
            }
            Web = new WebPart("119_Web", NativeDatabase);
        }

        /// <summary>The components' default handler settings, the KvK connector's pointed at the register stand-in.</summary>
        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _kvk = new KvkRegister();
            var kvk = new Dorneno.Kcs.Organizations.Kvk.DefaultConfigurationSettings().GetSettingsList();
            kvk.First(s => s.Name == "APIURL").Value = Cryptographer.Encrypt(_kvk.ApiUrl);
            kvk.First(s => s.Name == "APIKEY").Value = Cryptographer.Encrypt(KvkRegister.ApiKey);
            // The test user may view and delete organizations.
            var organization = new Dorneno.Kcs.Users.Dtos.EntityPrivilegeDto { EntityFqdn = "Dorneno.Kcs.Organizations.Entities.Organization" };
            foreach (var operation in new[] { OperationType.View, OperationType.Delete })
            {
                organization.privilegeItems.Add(new Dorneno.Kcs.Users.Dtos.PrivilegeSetItemDto { Allow = true, Privilege = new Dorneno.Kcs.Users.Dtos.PrivilegeDto { OperationType = operation } });
            }
            lock (MorePrivileges) MorePrivileges.Add(organization);
            return new Dorneno.Kcs.Organizations.Cdr.DefaultConfigurationSettings().GetSettingsList().Concat(kvk);
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        void IDisposable.Dispose()
        {
            Web.Dispose();
            Dispose();
            _kvk.Dispose();
        }

        public string AddOrganization(string name, string emailAddress)
        {
            var id = Guid.NewGuid().ToString("N");
            using (var connection = new MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + CdrDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO Organization (OrganizationId, Name, EmailAddress, IsMerged) VALUES (@id, @name, @email, 0)", connection);
                insert.Parameters.AddWithValue("@id", id);
                insert.Parameters.AddWithValue("@name", name);
                insert.Parameters.AddWithValue("@email", emailAddress);
                insert.ExecuteNonQuery();
            }
            return id;
        }

        public void AddAddress(string organizationId, string streetName)
        {
            using (var connection = new MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + CdrDatabase))
            {
                connection.Open();
                var insert = new MySqlCommand("INSERT INTO Address (AddressId, StreetName, HouseNumber) VALUES (@address, @street, 1); INSERT INTO OrganizationAddress (OrganizationAddressId, OrganizationId, AddressId) VALUES (@id, @organization, @address)", connection);
                insert.Parameters.AddWithValue("@address", Guid.NewGuid().ToString("N"));
                insert.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("N"));
                insert.Parameters.AddWithValue("@organization", organizationId);
                insert.Parameters.AddWithValue("@street", streetName);
                insert.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The organizations web part's hub as a browser calls it over SignalR: the hub sends the
    /// search to the Coordinator, whose saga publishes it; the Cdr answers from its store and the
    /// KvK connector from the register, and the web part pushes each answer to the caller.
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
        public async Task SearchOfTheHubGetsTheOrganizationsOfTheCdrAndOfTheKvkRegister()
        {
            var name = "Bakkerij" + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).ToArray());
            _programs.AddOrganization(name + " Noord", "noord@example.org");
            _programs.AddOrganization(name + " Zuid", "zuid@example.org");
            _programs.AddOrganization("Slagerij " + name, "slager@example.org");
            _programs.KvkRegister.Add("12345678", name + " Oost", "Utrecht");
            _programs.KvkRegister.Add("87654321", "Slagerij Oost", "Utrecht");

            var found = await _programs.Web.Search(name, all => all.Count >= 3);

            Assert.Equal(new[] { name + " Noord|Dorneno.Kcs.Organizations.Cdr", name + " Oost|Dorneno.Kcs.Organizations.Kvk", name + " Zuid|Dorneno.Kcs.Organizations.Cdr" },
                found.Select(o => (string)o["Name"] + "|" + (string)o["ObjectSource"]).OrderBy(n => n));
        }

        [Fact]
        public async Task AnAdvancedSearchFindsANameWithAnApostropheAndABackslash()
        {
            var name = "O'Brien\\Smit " + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).ToArray());
            _programs.AddOrganization(name, "obrien@example.org");
            var searchDto = new { StringCriteriaList = new[] { new { Name = "Dorneno.Kcs.Organizations.Dtos.OrganizationDto.Name", Value = name, CompareType = "EqualsTo" } } };

            var found = await _programs.Web.AdvancedSearch(searchDto, all => all.Count > 0);

            Assert.Equal(new[] { name }, found.Select(o => (string)o["Name"]));
        }

        [Fact]
        public async Task AnEmptyQueryIsAnsweredWithNoOrganizations()
        {
            _programs.AddOrganization("Empty query", "empty@example.org");

            var found = await _programs.Web.Search("", list => true);

            Assert.Empty(found);
        }

        [Fact]
        public async Task ABranchNumberSearchGetsNoneOfTheCdrsOtherOrganizations()
        {
            _programs.AddOrganization("Branch bakery", "branch@example.org");
            var answers = 0;

            // The Cdr and the KvK connector each answer once.
            var found = await _programs.Web.Search("000012345678", list => ++answers == 2);

            Assert.DoesNotContain(found, o => (string)o["ObjectSource"] == "Dorneno.Kcs.Organizations.Cdr");
        }

        [Fact]
        public async Task DetailOfTheHubGetsTheCdrsOrganization()
        {
            var id = _programs.AddOrganization("Detail bakery", "detail@example.org");

            var detail = await _programs.Web.Invoke("organizationDetailResponse", "FetchDetail", new { Id = id, ObjectSource = "Dorneno.Kcs.Organizations.Cdr" });

            Assert.Equal(new[] { "Detail bakery", "detail@example.org" }, new[] { (string)detail["Name"], (string)detail["EmailAddress"] });
        }

        [Fact]
        public async Task DetailOfAnOrganizationWithoutANumberHasNoIdentification()
        {
            var id = _programs.AddOrganization("Unnumbered bakery", "unnumbered@example.org");

            var detail = await _programs.Web.Invoke("organizationDetailResponse", "FetchDetail", new { Id = id, ObjectSource = "Dorneno.Kcs.Organizations.Cdr" });

            Assert.Null(detail["AdministeredOrganizationDto"]?["Identification"]?.ToObject<decimal?>());
        }

        [Fact]
        public async Task DeleteOfTheHubRemovesTheCdrsOrganization()
        {
            var id = _programs.AddOrganization("Closed bakery", "closed@example.org");
            _programs.AddAddress(id, "Kerkstraat " + id);

            var deleted = await _programs.Web.Invoke("deleteOrganizationResponse", "Delete", new { Id = id, ObjectSource = "Dorneno.Kcs.Organizations.Cdr" });

            Assert.Equal((int)Dorneno.Kcs.Core.Messages.ActionResult.Success, (int)deleted["Result"]);
            Assert.Empty(_programs.Column(_programs.CdrDatabase, "select Name from Organization where OrganizationId = @id", id));
            Assert.Empty(_programs.Column(_programs.CdrDatabase, "select AddressId from OrganizationAddress where OrganizationId = @id", id));
            Assert.Empty(_programs.Column(_programs.CdrDatabase, "select AddressId from Address where StreetName = @id", "Kerkstraat " + id));
        }

        [Fact]
        public async Task DeleteOfTheHubIsDeniedToAUserWithoutTheDeletePrivilege()
        {
            var id = _programs.AddOrganization("Open bakery", "open@example.org");

            var denied = await _programs.Web.InvokeAs(AreaPrograms.ViewerSessionId, "deleteOrganizationResponse", "Delete", new { Id = id, ObjectSource = "Dorneno.Kcs.Organizations.Cdr" });

            Assert.Equal((int)Dorneno.Kcs.Core.Messages.ActionResult.Denied, (int)denied["Result"]);
            Assert.Equal(new[] { "Open bakery" }, _programs.Column(_programs.CdrDatabase, "select Name from Organization where OrganizationId = @id", id));
        }

        [Fact]
        public async Task ASearchOfAnUnknownSessionIsRefused()
        {
            var refused = new TaskCompletionSource<Dorneno.Kcs.Core.Messages.TokenFailedResponse>(TaskCreationOptions.RunContinuationsAsynchronously);
            using (var hub = _programs.StartHub("kcs.organizations.tests", r => r.Map<FullTextSearchOrganizationRequest>(OrganizationsPrograms.Coordinator),
                h => h.Handle<Dorneno.Kcs.Core.Messages.TokenFailedResponse>(m => { refused.TrySetResult(m); return Task.CompletedTask; })))
            {
                await hub.Bus.Send(new FullTextSearchOrganizationRequest { Query = "Bakkerij", SessionId = "made-up", UICulture = "nl-NL" });

                Assert.Same(refused.Task, await Task.WhenAny(refused.Task, Task.Delay(TimeSpan.FromSeconds(60))));
            }
        }
    }
}
