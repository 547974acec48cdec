using System;
using System.ServiceModel;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZDS;
using Dorneno.Integrations.StUFZKN.VrijeBerichtenService;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>The reception service (311) with 300's free-message service, on ports of its own.</summary>
    public sealed class IdentificationServiceSite : ReceptionServiceSite
    {
        public IdentificationServiceSite() : base(null, 43785)
        {
        }
    }

    [Collection("StUF-ZKN programs")]
    public class IdentificationServiceTests : IClassFixture<IdentificationServiceSite>
    {
        readonly IdentificationServiceSite _site;

        public IdentificationServiceTests(IdentificationServiceSite site)
        {
            _site = site;
        }

        // A registered vendor asks for a case and a document identification (genereerZaak/DocumentIdentificatie
        // Di02, ZDS 0100) and gets a new identifier each: the municipality code followed by a Guid.
        [Fact]
        public void TheIdentificationServiceIssuesACaseAndADocumentIdentifier()
        {
            // Asked through 049's SOAP client, as 186 asks (229's IdentificationProvider).
            var service = new Dorneno.Integrations.StUF.ZDS.v0100.VrijeBerichten(_site.BaseUrl + "VrijeBerichten.svc");
            try
            {
                var caseAnswer = service.genereerZaakIdentificatie_Di02(new Dorneno.Integrations.StUF.ZDS.v0100.genereerZaakIdentificatie_Di02
                {
                    stuurgegevens = new Di02Stuurgegevensgzi { berichtcode = Berichtcode.Di02, zender = Sender(), ontvanger = Receiver(), referentienummer = "REF-I1", functie = "genereerZaakidentificatie" }
                });
                var documentAnswer = service.genereerDocumentIdentificatie_Di02(new Dorneno.Integrations.StUF.ZDS.v0100.genereerDocumentIdentificatie_Di02
                {
                    stuurgegevens = new Di02Stuurgegevensgdi { berichtcode = Berichtcode.Di02, zender = Sender(), ontvanger = Receiver(), referentienummer = "REF-I2", functie = "genereerDocumentidentificatie" }
                });

                var caseId = caseAnswer.zaak.identificatie.Value;
                var documentId = documentAnswer.document.identificatie.Value;
                Assert.Equal(Berichtcode.Bericht07, caseAnswer.stuurgegevens.berichtcode);
                Assert.StartsWith("0363", caseId);
                Assert.True(Guid.TryParse(caseId.Substring(4), out _));
                Assert.StartsWith("0363", documentId);
                Assert.True(Guid.TryParse(documentId.Substring(4), out _));
                Assert.NotEqual(caseId, documentId);
            }
            finally
            {
                service.Dispose();
            }
        }

        // The same through the ZDS 0120 contract (its zds0120 actions), at its own address VrijeBerichten0120.svc.
        [Fact]
        public void TheZds0120ContractIssuesACaseIdentifier()
        {
            var factory = new ChannelFactory<IVrijeBerichten_0120>(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "VrijeBerichten0120.svc"));
            try
            {
                var answer = factory.CreateChannel().genereerZaakIdentificatie_Di02(new Dorneno.Integrations.StUFZKN.IdentificationService.genereerZaakIdentificatie_Di02Request(new Dorneno.Integrations.StUF.ZDS.v0120.genereerZaakIdentificatie_Di02
                {
                    stuurgegevens = new Di02Stuurgegevensgzi { berichtcode = Berichtcode.Di02, zender = Sender(), ontvanger = Receiver(), referentienummer = "REF-I4", functie = "genereerZaakidentificatie" }
                }));
                Assert.StartsWith("0363", answer.genereerZaakIdentificatie_Du02.zaak.identificatie.Value);
            }
            finally
            {
                factory.Abort();
            }
        }

        // The sender is validated before an identifier is made: an application that is no
        // registered vendor gets a Fo02 fault with the refusal's code and text.
        [Fact]
        public void AnIdentificationAskedByAnUnknownApplicationIsRefusedWithAFault()
        {
            var factory = new ChannelFactory<IVrijeBerichten>(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "VrijeBerichten.svc"));
            try
            {
                var refusal = Assert.Throws<FaultException<Fo02Bericht>>(() => factory.CreateChannel().genereerZaakIdentificatie_Di02(new GenereerZaakIdentificatieDi02RequestWrapper(new Dorneno.Integrations.StUF.ZDS.v0100.genereerZaakIdentificatie_Di02
                {
                    stuurgegevens = new Di02Stuurgegevensgzi { berichtcode = Berichtcode.Di02, zender = new Systeem { organisatie = "GEM", applicatie = "ONBEKEND" }, ontvanger = Receiver(), referentienummer = "REF-I3" }
                })));
                Assert.Equal("StUF013", refusal.Detail.body.code);
                Assert.Contains("The sender of the message is not known: ONBEKEND", refusal.Detail.body.omschrijving);
            }
            finally
            {
                factory.Abort();
            }
        }

        static Systeem Sender() => new Systeem { organisatie = "GEM", applicatie = "APPA" };

        static Systeem Receiver() => new Systeem { organisatie = "GEM", applicatie = "BACKEND" };
    }
}
