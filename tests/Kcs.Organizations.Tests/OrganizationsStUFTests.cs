using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Integrations.StUF.BG.v0310;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Messages;
using ExternalData.Tests;
using StUFBG.Register;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The organizations Coordinator and the StUF-BG organizations connector (260), which asks the
    /// KCS search service (324, under xsp4) about the StUF-BG register stand-in on this machine.
    /// </summary>
    public sealed class OrganizationsStUFPrograms : AreaPrograms
    {
        public const string Coordinator = "dorneno.kcs.organizations.coordinator";
        public const string StUF = "dorneno.kcs.organizations.stuf02041";
        static BgRegister _register;
        static KcsServiceHost _service;

        public OrganizationsStUFPrograms()
            : base(new[] { ("Dorneno.Kcs.Organizations.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Organizations.StUF02041.exe", StUF) },
                  Settings(),
                  "Dorneno.Kcs.Organizations.Entities.Organization")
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

        /// <summary>The connector's handler settings as an installation sets them: enabled, pointed at the search service and the register, which answers StUF-BG 0310.</summary>
        static IList<ConfigurationVariableDto> Settings()
        {
            _register = new BgRegister(int.Parse(Environment.GetEnvironmentVariable("STUFBG_TEST_PORT") ?? "9171"));
            _service = new KcsServiceHost();
            var settings = new Dorneno.Kcs.Organizations.StUF02041.DefaultConfigurationSettings().GetSettingsList();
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
    /// An organization search as the organizations hub sends it: the Coordinator publishes it and
    /// the StUF connector answers with the register's establishments of that KvK number.
    /// </summary>
    public class OrganizationsStUFTests : IClassFixture<OrganizationsStUFPrograms>
    {
        readonly OrganizationsStUFPrograms _programs;

        public OrganizationsStUFTests(OrganizationsStUFPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SearchOnKvkNumberGetsTheRegistersEstablishmentAndAnUnknownNumberNone()
        {
            _programs.Register.Add(new VESantwoord
            {
                vestigingsNummer = new VestigingsNummere { Value = "000055556666" },
                handelsnaam = new[] { new Handelsnaame { Value = "Drukkerij Visser" } },
                oefentActiviteitenUitVoor = new[] { new VESMACbasis { gerelateerde = new MACbasis { kvkNummer = new KvKNummere { Value = "55556666" } } } }
            });

            var found = await _programs.Ask<SearchOrganizationResponse>(HubQueueName.ORGANIZATION, OrganizationsStUFPrograms.Coordinator,
                new FullTextSearchOrganizationRequest { Query = "55556666" }, r => r.OrganizationDtoList != null && r.OrganizationDtoList.Any());
            var unknown = await _programs.Ask<SearchOrganizationResponse>(HubQueueName.ORGANIZATION, OrganizationsStUFPrograms.Coordinator,
                new FullTextSearchOrganizationRequest { Query = "11119999" });

            var establishment = Assert.Single(found.OrganizationDtoList);
            Assert.Equal(new[] { "Drukkerij Visser", "Dorneno.Kcs.Organizations.StUF02041" }, new[] { establishment.Name, establishment.ObjectSource });
            Assert.Equal(55556666m, establishment.AdministeredOrganizationDto.Identification);
            Assert.Empty(unknown.OrganizationDtoList ?? new List<Dorneno.Kcs.Organizations.Dtos.OrganizationDto>());
        }
    }
}
