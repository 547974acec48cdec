using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFValidator;
using Moq;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// A case kennisgeving (zakLk01) as the reception service hands it to the validator.
    /// </summary>
    public class ZaakValidatorTests
    {
        private static ZAKLK01Request Kennisgeving(string bsn)
        {
            var initiator = new NPSNININGbasis { Items = new object[] { new BSNe { Value = bsn } } };
            return new ZAKLK01Request
            {
                parameters = new ParametersKennisgeving { mutatiesoort = Mutatiesoort.T },
                @object = new[]
                {
                    new ZAKbasis
                    {
                        identificatie = new ZaakIdentificatiee { Value = "Z-2026-1" },
                        omschrijving = new Omschrijvinge { Value = "Vergunning" },
                        isVan = new[] { new ZAKZKTbasis { gerelateerde = new ZKTbasis { code = new Codee { Value = "ZT1" } } } },
                        heeftAlsInitiator = new[] { new ZAKBTRINIbasis { gerelateerde = new BTRbasis { Items = new object[] { initiator } } } }
                    }
                }
            };
        }

        private static void Validate(ZAKLK01Request request)
        {
            new ZAKLK01RequestValidator(request)
            {
                SenderReceiverValidation = false,
                ConfigurationSettingManager = new Mock<IConfigurationSettingManager>().Object
            }.ValidateRequest();
        }

        [Fact]
        public void CaseWithTypeAndValidInitiatorPassesAndMalformedBsnIsRefused()
        {
            Validate(Kennisgeving("123456782"));

            var refused = Assert.Throws<StUFZKNBusinessException>(() => Validate(Kennisgeving("12AB")));
            Assert.Equal("BE120202", refused.ExceptionId);
        }

        [Fact]
        public void NewCaseWithoutCaseTypeIsRefused()
        {
            var request = Kennisgeving("123456782");
            request.@object[0].isVan = null;

            var refused = Assert.Throws<StUFZKNBusinessException>(() => Validate(request));
            Assert.Equal("BE120201", refused.ExceptionId);
        }

        [Fact]
        public void CaseWithAnEmptyStatusListPassesWhileStatusesAreChecked()
        {
            var request = Kennisgeving("123456782");
            request.stuurgegevens = new Stuurgegevens { zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "1900", applicatie = "KCS" } };
            request.@object[0].heeft = new ZAKSTTbasis[0];
            var settings = new Mock<IConfigurationSettingManager>();
            settings.Setup(s => s.GetBoolValue("DenyInvalidStatuses")).Returns(true);

            new ZAKLK01RequestValidator(request) { SenderReceiverValidation = false, ConfigurationSettingManager = settings.Object }.ValidateRequest();
        }
    }
}
