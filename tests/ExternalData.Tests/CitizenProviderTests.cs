using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Provider;
using Dorneno.Integrations.StUF.BG.v0310;
using StUFBG.Register;
using Xunit;

namespace ExternalData.Tests
{
    /// <summary>
    /// The register stand-in holds two people, two addresses and three establishments; one is started for every test.
    /// </summary>
    public class RegisterFixture : IDisposable
    {
        public RegisterFixture()
        {
            var port = int.Parse(Environment.GetEnvironmentVariable("STUFBG_TEST_PORT") ?? "9171");
            Register = new BgRegister(port);
            Register.Add(Person("111222333", "Jansen", "Piet", 19800512));
            Register.Add(Person("123456782", "Bakker", "Anna", 19751103));
            Register.Add(Address("1234AB", "12", "Kerkstraat"));
            Register.Add(Address("1234AB", "14", "Kerkstraat"));
            Register.Add(Establishment("000011112222", "Bakkerij Jansen", "12345678"));
            Register.Add(Establishment("000011113333", "Bakkerij Jansen Noord", "12345678"));
            Register.Add(Establishment("000022224444", "Smederij Bakker", "87654321"));
        }

        public BgRegister Register { get; }

        private static NPSantwoord Person(string bsn, string surname, string firstNames, decimal birthDate)
        {
            return new NPSantwoord
            {
                Items = new object[] { new BSNe { Value = bsn } },
                geslachtsnaam = new Geslachtsnaame { Value = surname },
                voornamen = new Voornamene { Value = firstNames },
                geboortedatum = new DatumMetIndicator { Value = birthDate }
            };
        }

        private static TGOantwoord Address(string postcode, string number, string street)
        {
            return new TGOantwoord
            {
                adresAanduidingGrp = new AdrGrpbasis
                {
                    aoapostcode = new Postcodee { Value = postcode },
                    aoahuisnummer = new Huisnummeringe { Value = number },
                    gorstraatnaam = new Straatnaame { Value = street }
                }
            };
        }

        private static VESantwoord Establishment(string number, string tradeName, string kvk)
        {
            return new VESantwoord
            {
                vestigingsNummer = new VestigingsNummere { Value = number },
                handelsnaam = new[] { new Handelsnaame { Value = tradeName } },
                oefentActiviteitenUitVoor = new[] { new VESMACbasis { gerelateerde = new MACbasis { kvkNummer = new KvKNummere { Value = kvk } } } }
            };
        }

        public void Dispose()
        {
            Register.Dispose();
        }
    }

    /// <summary>
    /// One register stand-in for every test class that asks it.
    /// </summary>
    [CollectionDefinition("Register")]
    public class RegisterCollection : ICollectionFixture<RegisterFixture>
    {
    }

    [Collection("Register")]
    public class CitizenProviderTests
    {
        private readonly RegisterFixture fixture;

        public CitizenProviderTests(RegisterFixture fixture)
        {
            this.fixture = fixture;
        }

        private IList<SettingDto> Settings()
        {
            return new List<SettingDto>
            {
                new SettingDto { Key = "URL", Value = fixture.Register.Url },
                new SettingDto { Key = "StUFVersion", Value = "0310" },
                new SettingDto { Key = "SenderOrganization", Value = "1900" },
                new SettingDto { Key = "SenderApplication", Value = "KCS" },
                new SettingDto { Key = "RecipientOrganization", Value = "1900" },
                new SettingDto { Key = "RecipientApplication", Value = "REGISTER" },
                new SettingDto { Key = "MaximumSearchResults", Value = "10" },
                new SettingDto { Key = "SkipMunicipalityCheck", Value = "true" },
                new SettingDto { Key = "EnablePartnerSurnameSearch", Value = "false" }
            };
        }

        [Fact]
        public void PersonQuestionsOnBsnComeBackMappedFromTheRegister()
        {
            var request = new UniqueIdSearchDto
            {
                Ids = new List<string> { "111222333", "123456782", "999999990" },
                Settings = Settings()
            };

            var result = new CitizenProvider().Query(request).GetAwaiter().GetResult();

            var persons = result.Result.Cast<PersonDto>().OrderBy(p => p.BsnNumber).ToList();
            Assert.Equal(new[] { "111222333", "123456782" }, persons.Select(p => p.BsnNumber));
            Assert.Equal("Jansen", persons[0].Surname);
            Assert.Equal("Piet", persons[0].FirstNames);
            Assert.Equal(new DateTime(1980, 5, 12), persons[0].BirthDay);
            Assert.Equal("Bakker", persons[1].Surname);
            Assert.True(fixture.Register.Questions >= 3);
        }

        // Persons without a BSN are kept when the setting that ignores them is off: each is its own person.
        [Fact]
        public void PersonsWithoutBsnFoundBySurnameAllComeBack()
        {
            fixture.Register.Add(new NPSantwoord { geslachtsnaam = new Geslachtsnaame { Value = "Visser" }, voornamen = new Voornamene { Value = "Kees" } });
            fixture.Register.Add(new NPSantwoord { geslachtsnaam = new Geslachtsnaame { Value = "Visser" }, voornamen = new Voornamene { Value = "Truus" } });
            var settings = Settings();
            settings.Add(new SettingDto { Key = "IgnorePersonWithoutBsn", Value = "false" });
            var request = new StructuredSearchDto
            {
                Filter = new Filter { Conditions = new List<FilterCondition> { new StringFilterCondition { Name = "LastName", Value = "Visser", Operator = Operator.Equals } } },
                Settings = settings
            };

            var result = new CitizenProvider().Query(request).GetAwaiter().GetResult();

            Assert.Equal(new[] { "Kees", "Truus" }, result.Result.Cast<PersonDto>().Select(p => p.FirstNames).OrderBy(n => n));
        }
    }
}
