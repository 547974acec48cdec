using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.Edp;
using Dorneno.Kcs.SupportClasses.OrganizationStUF;
using Xunit;

namespace ExternalData.Tests
{
    /// <summary>
    /// The StUF organization connector's provider (363) asks the KCS search service (324, served
    /// as deployed) through its client (146), as its EdpHelper does.
    /// </summary>
    [Collection("Register")]
    public class OrganizationEdpTests : IClassFixture<KcsServiceHost>
    {
        private readonly RegisterFixture register;
        private readonly KcsServiceHost service;

        public OrganizationEdpTests(RegisterFixture register, KcsServiceHost service)
        {
            this.register = register;
            this.service = service;
        }

        [Fact]
        public void OrganizationSearchOnKvkNumberThroughTheSearchServiceIsTheRegistersEstablishment()
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    var connection = new EdpServiceConnection(service.Url);
                    connection.InitConnection();
                    var provider = new OrganizationProvider(connection.KcsEdpClient)
                    {
                        User = "kcs",
                        Url = register.Register.Url,
                        SenderOrganization = "1900",
                        SenderApplication = "KCS",
                        RecipientOrganization = "1900",
                        RecipientApplication = "REGISTER",
                        MaximumSearchResults = "10",
                        StUFVersion = "0310"
                    };
                    var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "Dorneno.Kcs.Organizations.Dtos.OrganizationDto.AdministeredOrganizationDto.Identification", Value = "87654321" } } };
                    // The provider logs a failed call and answers null, also while the host starts.
                    var found = provider.GetOrganization(search);
                    if (found == null && watch.Elapsed < TimeSpan.FromSeconds(60))
                    {
                        System.Threading.Thread.Sleep(500);
                        continue;
                    }
                    var organization = Assert.Single(found);
                    Assert.Equal(87654321m, organization.AdministeredOrganizationDto.Identification);
                    return;
                }
                catch (CommunicationException e) when (!(e is FaultException) && watch.Elapsed < TimeSpan.FromSeconds(60))
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
    }
}
