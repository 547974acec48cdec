using System;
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
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The persons Coordinator and the Eduarte persons connector (342) on the Eduarte stand-in.
    /// </summary>
    public sealed class PersonsEduartePrograms : AreaPrograms
    {
        public const string Coordinator = "dorneno.kcs.persons.coordinator";
        public const string EduarteQueue = "dorneno.kcs.persons.eduarte";
        static string _eduarteUrl;
        readonly ServiceHost _host;

        public EduarteStandIn Eduarte { get; } = new EduarteStandIn();

        public PersonsEduartePrograms()
            : base(new[] { ("Dorneno.Kcs.Persons.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Persons.Eduarte.exe", EduarteQueue) }, Settings(),
                  "Dorneno.Kcs.Persons.Entities.Person")
        {
            _host = new ServiceHost(Eduarte, new Uri(_eduarteUrl + "/"));
            _host.AddServiceEndpoint(typeof(IDeelnemers), new BasicHttpBinding(), "deelnemers");
            DomainsPrograms.OnOwnThread(_host.Open);
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null && !(File.Exists(subscriptions) && File.ReadAllText(subscriptions).Contains(EduarteQueue)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            DomainsPrograms.OnOwnThread(_host.Close);
        }

        static IList<ConfigurationVariableDto> Settings()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _eduarteUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/eduarte";
            probe.Stop();
            var settings = new Dorneno.Kcs.Persons.Eduarte.DefaultConfigurationSettings().GetSettingsList();
            settings.First(s => s.Name == "APIURL").Value = _eduarteUrl;
            settings.First(s => s.Name == "APIKEY").Value = EduarteStandIn.ApiKey;
            // Encrypted where the setting says so, as the configuration manager imports them.
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                setting.Value = Cryptographer.Encrypt(setting.Value);
            }
            return settings;
        }
    }

    /// <summary>
    /// A person search as the persons hub sends it: the Coordinator publishes it and the Eduarte
    /// connector answers with the school's students of that surname.
    /// </summary>
    [Collection("Areas")]
    public class PersonsEduarteTests : IClassFixture<PersonsEduartePrograms>
    {
        readonly PersonsEduartePrograms _programs;

        public PersonsEduarteTests(PersonsEduartePrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SearchOnSurnameGetsTheStudentsOfEduarte()
        {
            var surname = "Visser" + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).ToArray());
            _programs.Eduarte.Students[4711] = new Deelnemer { deelnemernummer = 4711, achternaam = surname, roepnaam = "Sanne", geboortedatum = "01-02-2007", geslacht = geslacht.V };
            _programs.Eduarte.Students[4712] = new Deelnemer { deelnemernummer = 4712, achternaam = "Other", roepnaam = "Bram" };
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "Dorneno.Kcs.Persons.Dtos.PersonDto.Details.FormalName.Surname", Value = surname } } };

            var response = await _programs.Ask<SearchPersonResponse>(HubQueueName.PERSON, PersonsEduartePrograms.Coordinator, new SearchPersonRequest { SearchDto = search },
                r => r.PersonDtoList != null && r.PersonDtoList.Any());

            var student = Assert.Single(response.PersonDtoList);
            Assert.Equal(new[] { "4711", "Sanne", "Dorneno.Kcs.Persons.Eduarte" }, new[] { student.Id, student.Details.FormalName.FirstNames[0], student.ObjectSource });
            Assert.Equal(Gender.Female, student.Details.FormalName.Gender);
        }

        [Fact]
        public async Task AStudentWithALetterInTheHouseNumberIsFound()
        {
            var surname = "Bakker" + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).ToArray());
            _programs.Eduarte.Students[4721] = new Deelnemer { deelnemernummer = 4721, achternaam = surname, roepnaam = "Daan",
                adressen = new[] { new adres { fysiekadres = true, straat = "Kerkstraat", huisnummer = "12a", postcode = "1234AB", plaats = "Utrecht" } } };
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "Dorneno.Kcs.Persons.Dtos.PersonDto.Details.FormalName.Surname", Value = surname } } };

            var response = await _programs.Ask<SearchPersonResponse>(HubQueueName.PERSON, PersonsEduartePrograms.Coordinator, new SearchPersonRequest { SearchDto = search },
                r => r.PersonDtoList != null && r.PersonDtoList.Any());

            var student = Assert.Single(response.PersonDtoList);
            Assert.Equal(new[] { "4721", "Kerkstraat" }, new[] { student.Id, student.ResidentialAddress.Address.StreetName });
        }
    }
}
