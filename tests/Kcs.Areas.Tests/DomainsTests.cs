using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Domains.Dtos;
using Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;
using Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie;
using verwerkingsstatus = Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie.verwerkingsstatus;
using Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The Domains Coordinator and the Eduarte connector on the Eduarte stand-in, with the
    /// domain screens configured, and the Domains web part under the ASP.NET host.
    /// </summary>
    public sealed class DomainsPrograms : AreaPrograms
    {
        public const string EduarteQueue = "dorneno.kcs.domains.eduarte";
        static string _eduarteUrl;
        readonly ServiceHost _host;

        public static EduarteStandIn Eduarte { get; } = new EduarteStandIn();

        public DomainsPrograms()
            : base(new[] { ("Dorneno.Kcs.Domains.Coordinator.exe", "dorneno.kcs.domains.coordinator"), ("Dorneno.Kcs.Domains.Eduarte.exe", EduarteQueue) }, Settings(),
                  "Dorneno.Kcs.Domains.Entities.Domain")
        {
            // Under Mono, opening and closing a service host leaves an ambient transaction behind,
            // which the test's own database connections would then join: both run on a thread of
            // their own.
            _host = new ServiceHost(Eduarte, new Uri(_eduarteUrl + "/"));
            _host.AddServiceEndpoint(typeof(IVerbintenissen), new BasicHttpBinding(), "verbintenissen");
            _host.AddServiceEndpoint(typeof(IDeelnemers), new BasicHttpBinding(), "deelnemers");
            _host.AddServiceEndpoint(typeof(ISetPresentie), new BasicHttpBinding(), "setpresentie");
            OnOwnThread(_host.Open);
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null && !(File.Exists(subscriptions) && File.ReadAllText(subscriptions).Contains(EduarteQueue)))
            {
                System.Threading.Thread.Sleep(200);
            }
            Url = StartWeb("092_Web");
        }

        public string Url { get; }

        public override void Dispose()
        {
            base.Dispose();
            OnOwnThread(_host.Close);
        }

        internal static void OnOwnThread(Action action)
        {
            using (System.Threading.ExecutionContext.SuppressFlow())
            {
                var thread = new System.Threading.Thread(() => action());
                thread.Start();
                thread.Join();
            }
        }

        static IList<ConfigurationVariableDto> Settings()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = _eduarteUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/eduarte";
            probe.Stop();

            // The enrolment list screen, as an installation configures it.
            var fields = new[] { "Naam", "Code", "Status", "Locatie", "Begindatum" }.Select((title, i) => new FieldDto { Id = "f" + i, Title = title, Order = i }).ToList();
            var configuration = new DomainConfigurationListDto
            {
                Domains = new List<DomainConfigurationDto>
                {
                    new DomainConfigurationDto { Name = "Verbintenis", Screens = new List<ScreenDto> { new ScreenDto { Type = ScreenType.Search, FieldGroups = new List<FieldGroupDto> { new FieldGroupDto { Fields = fields } } } } },
                },
            };
            var settings = new Dorneno.Kcs.Domains.Eduarte.DefaultConfigurationSettings().GetSettingsList();
            settings.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            settings.First(s => s.Name == "APIURL").Value = url;
            settings.First(s => s.Name == "APIKEY").Value = EduarteStandIn.ApiKey;
            settings.First(s => s.Name == "DOMAINCONFIGURATION").Value = JsonConvert.SerializeObject(configuration);
            // Encrypted where the setting says so, as the configuration manager imports them.
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                setting.Value = Dorneno.Kcs.Core.Global.Cryptographer.Encrypt(setting.Value);
            }
            return settings;
        }
    }

    /// <summary>
    /// The Domains web part as the browser calls it: a search of a student's related domains goes
    /// through the Coordinator to the Eduarte connector, which answers from Eduarte's enrolments.
    /// </summary>
    [Collection("Areas")]
    public class DomainsTests : IClassFixture<DomainsPrograms>
    {
        readonly DomainsPrograms _programs;

        public DomainsTests(DomainsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task DomainsHubListsTheStudentsEnrolmentsButNotTheIntakes()
        {
            var student = new Random().Next(10000, 99999);
            DomainsPrograms.Eduarte.Enrolments[student] = new List<verbintenis>
            {
                new verbintenis { opleidingCode = "25187", opleidingNaam = "Software developer", bladnummer = 1, volgnummer = 2, status = verbintenisStatus.Definitief, begindatum = "01-09-2025", locatie = new naamObject { naam = "Centrum" } },
                new verbintenis { opleidingCode = "25604", opleidingNaam = "Nurse", bladnummer = 1, volgnummer = 3, status = verbintenisStatus.Intake, begindatum = "01-09-2026" },
            };
            var main = new SearchRelatedObject { ObjectId = student.ToString(), ObjectType = "Dorneno.Kcs.Persons.Entities.Person", ObjectSource = "Dorneno.Kcs.Persons.Eduarte" };

            var found = await AreasWebPrograms.Invoke(_programs.Url, "relatedDomainResultFound", "SearchRelatedRequest",
                r => ((JArray)r["DtoList"]).Any(), JsonConvert.SerializeObject(main), "[]", "m-domains");

            var enrolment = Assert.Single((JArray)found["DtoList"]);
            Assert.Equal(student + "|25187|1|2", (string)enrolment["Id"]);
            Assert.Contains((JArray)enrolment["FieldDataList"], f => (string)f["Title"] == "Locatie" && (string)f["Data"] == "Centrum");
        }
    }
}
