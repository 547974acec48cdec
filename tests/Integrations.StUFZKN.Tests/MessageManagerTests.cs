using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using Moq;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// The message manager (061) turns a received case notification (ZAK-Lk01) into the back end's case,
    /// keeping the message as StUF XML, and turns a stored case into the answer of a case question (zakLa01).
    /// </summary>
    public class MessageManagerTests
    {
        private static readonly IConfigurationSettingManager Settings = new Mock<IConfigurationSettingManager>().Object;

        [Fact]
        public void AReceivedCaseNotificationBecomesACaseWithItsMessage()
        {
            ConverterFactory.UnderTest = true;
            var request = new ZAKLK01Request
            {
                stuurgegevens = new Stuurgegevens { zender = new Systeem { organisatie = "GEM", applicatie = "APPA", administratie = "ADM1" } },
                parameters = new ParametersKennisgeving { mutatiesoort = Mutatiesoort.T },
                @object = new ZAKbasis[]
                {
                    new ZAKkennisgeving
                    {
                        entiteittype = "ZAK",
                        identificatie = new ZaakIdentificatiee { Value = "Z-2026-7" },
                        omschrijving = new Omschrijvinge { Value = "Aanvraag omgevingsvergunning" },
                        startdatum = new Datume { Value = 20261201 },
                        isVan = new[] { new ZAKZKTbasis { gerelateerde = new ZKTbasis { code = new Codee { Value = "ZT1" } } } }
                    }
                }
            };

            CaseDto caseDto = ConverterFactory.CaseConverter(Settings).ConvertFrom(request);

            Assert.Equal("Z-2026-7", caseDto.UniqueId);
            Assert.Equal("Aanvraag omgevingsvergunning", caseDto.Description);
            Assert.Equal("ZT1", caseDto.CaseType.Code);
            Assert.Equal(new DateTime(2026, 12, 1), caseDto.StartDate);
            Assert.Equal("ADM1", caseDto.OrganisationCode);
            Assert.Contains("Z-2026-7", caseDto.XmlMessage);
            Assert.Contains("Aanvraag omgevingsvergunning", caseDto.XmlMessage);
        }

        /// <summary>
        /// A received zakLk02 is kept as the case's XML under its schema name ZAK-Lk02, by which 061 reads the case's
        /// handler back when the case is sent on (368's composers, 308's answers).
        /// </summary>
        [Fact]
        public void AReceivedZakLk02KeepsItsHandlerWhenTheCaseIsSentOn()
        {
            ConverterFactory.UnderTest = true;
            var request = new ZAKLK02Request
            {
                stuurgegevens = new Stuurgegevens { zender = new Systeem { organisatie = "GEM", applicatie = "APPA", administratie = "ADM1" } },
                parameters = new ParametersKennisgeving { mutatiesoort = Mutatiesoort.T },
                @object = new ZAKbasis[]
                {
                    new ZAKkennisgeving
                    {
                        entiteittype = "ZAK",
                        identificatie = new ZaakIdentificatiee { Value = "Z-2026-9" },
                        omschrijving = new Omschrijvinge { Value = "Melding" },
                        heeftAlsUitvoerende = new[] { new ZAKBTRUTVbasis { gerelateerde = new BTRbasis { Items = new object[] { new MDWbasis { identificatie = new Identificatiee { Value = "MDW7" }, achternaam = new Geslachtsnaame { Value = "Dijk" } } } } } }
                    }
                }
            };
            var converter = ConverterFactory.CaseConverter(Settings);
            CaseDto caseDto = converter.ConvertFrom(request);

            var sent = new ZAKbasis();
            converter.SetCaseHandler<BaseStUF>(sent, caseDto, Verwerkingssoort.T);

            Assert.NotNull(sent.heeftAlsUitvoerende);
            Assert.Equal("MDW7", ((MDWbasis)sent.heeftAlsUitvoerende[0].gerelateerde.Items[0]).identificatie.Value);
            Assert.Contains("<ZAK-Lk02", caseDto.XmlMessage);
        }

        /// <summary>
        /// An initiator link may carry more than one person (two applicants together); each person gets the contact
        /// point of the link that carried it, as 436 takes the customers of a received case.
        /// </summary>
        [Fact]
        public void EachInitiatorGetsTheContactPointOfItsOwnLink()
        {
            ConverterFactory.UnderTest = true;
            var zaak = new ZAKkennisgeving
            {
                entiteittype = "ZAK",
                identificatie = new ZaakIdentificatiee { Value = "Z-2026-10" },
                heeftAlsInitiator = new[]
                {
                    new ZAKBTRINIbasis
                    {
                        gerelateerde = new BTRbasis { Items = new object[] { new NPSNININGbasis { geslachtsnaam = new Geslachtsnaame { Value = "Jansen" } }, new NPSNININGbasis { geslachtsnaam = new Geslachtsnaame { Value = "Bakker" } } } },
                        heeftAlsAanspreekpunt = new ZAKBTRCTPbasis { gerelateerde = new CTPbasis { emailadres = new Emailadrese { Value = "jansen@example.org" } } }
                    },
                    new ZAKBTRINIbasis
                    {
                        gerelateerde = new BTRbasis { Items = new object[] { new NPSNININGbasis { geslachtsnaam = new Geslachtsnaame { Value = "Visser" } } } },
                        heeftAlsAanspreekpunt = new ZAKBTRCTPbasis { gerelateerde = new CTPbasis { emailadres = new Emailadrese { Value = "visser@example.org" } } }
                    }
                }
            };

            var customers = ConverterFactory.CustomerConverter.ConvertFrom(new ZAKbasis[] { zaak });

            Assert.Equal(new[] { "jansen@example.org", "jansen@example.org", "visser@example.org" }, customers.Select(c => c.EmailAddress));
        }

        [Fact]
        public void AStoredCaseIsAnsweredAsAZakLa01()
        {
            ConverterFactory.UnderTest = true;
            var caseDto = new CaseDto
            {
                UniqueId = "Z-2026-8",
                ExternalId = "Z-2026-8",
                Description = "Melding openbare ruimte",
                StartDate = new DateTime(2026, 11, 3),
                CaseType = new CaseTypeDto { Code = "ZT2", Description = "Melding" }
            };

            var antwoord = ConverterFactory.CaseConverter(Settings).ConvertToStUFCase<ZAKantwoord>(caseDto, true);
            var answer = new zakLa01
            {
                stuurgegevens = new ZAKStuurgegevensLa01 { berichtcode = Berichtcode.La01, entiteittype = "ZAK" },
                parameters = new ParametersAntwoordSynchroon { indicatorVervolgvraag = false, aantalVoorkomens = "1" },
                antwoord = new[] { antwoord }
            };

            var serializer = new XmlSerializer(typeof(zakLa01));
            var xml = new StringWriter();
            serializer.Serialize(xml, answer);
            var read = (zakLa01)serializer.Deserialize(new StringReader(xml.ToString()));

            Assert.Equal("Z-2026-8", read.antwoord[0].identificatie.Value);
            Assert.Equal("Melding openbare ruimte", read.antwoord[0].omschrijving.Value);
            Assert.Equal(20261103m, read.antwoord[0].startdatum.Value);
            Assert.Equal("1", read.parameters.aantalVoorkomens);
        }
    }
}
