using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using Dorneno.Kcs.SupportClasses.Edp;
using Dorneno.Kcs.SupportClasses.PersonStUF;
using Xunit;

namespace ExternalData.Tests
{
    /// <summary>
    /// The StUF-BG person connector's provider (462) asks the KCS search service (324, served as
    /// deployed) through its client (146), as its EdpHelper does.
    /// </summary>
    [Collection("Register")]
    public class EdpClientTests : IClassFixture<KcsServiceHost>
    {
        private readonly RegisterFixture register;
        private readonly KcsServiceHost service;

        public EdpClientTests(RegisterFixture register, KcsServiceHost service)
        {
            this.register = register;
            this.service = service;
        }

        private PersonProvider Provider()
        {
            var connection = new EdpServiceConnection(service.Url);
            connection.InitConnection();
            return new PersonProvider(connection.KcsEdpClient)
            {
                User = "kcs",
                Url = register.Register.Url,
                SenderOrganization = "1900",
                SenderApplication = "KCS",
                RecipientOrganization = "1900",
                RecipientApplication = "REGISTER",
                MaximumSearchResults = "10",
                UseBsnAsId = true,
                StUFVersion = "0310"
            };
        }

        [Fact]
        public void PersonByIdThroughTheSearchServiceIsTheRegistersPersonAndAnUnknownIdIsNone()
        {
            var watch = Stopwatch.StartNew();
            List<Dorneno.Kcs.Persons.Dtos.PersonDto> found = null;
            while (true)
            {
                try
                {
                    found = Provider().GetPersonById("123456782");
                    break;
                }
                catch (CommunicationException e) when (!(e is FaultException) && watch.Elapsed < TimeSpan.FromSeconds(60))
                {
                    // The host is still starting.
                    System.Threading.Thread.Sleep(500);
                }
            }

            var person = Assert.Single(found);
            Assert.Equal("123456782", person.Id);
            Assert.Equal("Bakker", person.Details.FormalName.Surname);
            Assert.Null(Provider().GetPersonById("999999990"));
        }
    }
}
