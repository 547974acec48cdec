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

        /// <summary>Asks again while the service host is still starting.</summary>
        private static T Asked<T>(Func<T> ask)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    return ask();
                }
                catch (CommunicationException e) when (!(e is FaultException) && watch.Elapsed < TimeSpan.FromSeconds(60))
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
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
            var found = Asked(() => Provider().GetPersonById("123456782"));

            var person = Assert.Single(found);
            Assert.Equal("123456782", person.Id);
            Assert.Equal("Bakker", person.Details.FormalName.Surname);
            Assert.Null(Provider().GetPersonById("999999990"));
        }
    }
}
