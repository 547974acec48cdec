using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.SendNotificationHandler;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using Moq;
using StUFZKN.Register;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// The send notification handler (316), once it has the case, hands it to each subscribed
    /// case system through the StUF-ZKN 0310 sender (368): the case system's stand-in keeps the
    /// zakLk01 it is sent.
    /// </summary>
    [Collection("StUF-ZKN programs")]
    public class SendNotificationTests
    {
        [Fact]
        public void ANewCaseIsSentToItsCaseSystemAndMarkedAsSent()
        {
            var port = int.Parse(Environment.GetEnvironmentVariable("STUFZKN_SEND_CASE_TEST_PORT") ?? "44342");
            // The program's integration database (SQLite): the composers open it for the case status times.
            var database = Path.Combine(Path.GetTempPath(), "stufzkn-send-" + Guid.NewGuid().ToString("N") + ".s3db");
            File.WriteAllBytes(database, new byte[0]);
            var previous = Environment.GetEnvironmentVariable("StUF_DBConnectionString");
            Environment.SetEnvironmentVariable("StUF_DBConnectionString", "Data Source=" + database);
            try
            {
                Send(port);
            }
            finally
            {
                Environment.SetEnvironmentVariable("StUF_DBConnectionString", previous);
                File.Delete(database);
            }
        }

        private static void Send(int port)
        {
            using (var register = new ZknRegister(port))
            {
                ConverterFactory.UnderTest = true;
                var vendor = new Vendor
                {
                    Id = "ZSA", Application = "ZSA", Organization = "0363", OrganizationType = OrganizationType.BackOffice,
                    StUFVersion = "0310", Async = true, UseMarkAsCaseId = true, SubscriberEndPoint = register.Url
                };
                var settings = new Mock<IConfigurationSettingManager>();
                settings.Setup(s => s.GetStringValue("InitiatorSubscriberSeparator", ",")).Returns(",");
                settings.Setup(s => s.GetStringValue("SenderOrganizationBackOffice")).Returns("0363");
                settings.Setup(s => s.GetStringValue("SenderApplicationBackOffice")).Returns("KCS");
                settings.Setup(s => s.GetVendors()).Returns(() => new List<Vendor> { vendor });
                var db = new Mock<IDBUtility>();

                var newCase = new CaseDto
                {
                    Number = "42", ExternalId = "ZK2026-000042", UniqueId = "ZK2026-000042", ItemKey = "42",
                    Description = "Aanvraag parkeervergunning", StartDate = new DateTime(2026, 12, 1),
                    CaseType = new CaseTypeDto { Code = "PV", Description = "Parkeervergunning", Subscribers = "ZSA" },
                    Status = new StatusDto { Code = "1", Description = "Ontvangen" },
                    PersonList = new List<PersonDto> { new PersonDto { BsnNumber = "111222333", Surname = "Jansen" } }
                };
                var transmittor = new RequestTransmittor
                {
                    ConfigurationSettingManager = settings.Object,
                    DbUtility = db.Object,
                    RequestMessage = new SendFinalCaseNotificationRequest { CorrelationId = Guid.NewGuid().ToString(), NewCase = newCase },
                    NewCase = newCase,
                    SendCaseNotificationType = SendCaseNotificationTypeDto.New
                };

                transmittor.SendRequestsForEachVendors();

                var kept = register.Cases.Single();
                Assert.Equal("ZK2026-000042", kept.Element(ZknRegister.ZKN + "identificatie").Value);
                Assert.Equal("Aanvraag parkeervergunning", kept.Element(ZknRegister.ZKN + "omschrijving").Value);
                db.Verify(d => d.SetCaseProcessStatus(newCase, "ZSA"));
            }
        }
    }
}
