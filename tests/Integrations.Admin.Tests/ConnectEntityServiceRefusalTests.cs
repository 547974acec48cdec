using Dorneno.Integrations.VelviVia;
using Integrations.Tests;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>Connect's WS entity service (209, message security) as the integrations' client (221) calls it.</summary>
    public class ConnectEntityServiceRefusalTests
    {
        [Fact]
        public void ADocumentInsertedTwiceIsRefusedWithTheRefusalsText()
        {
            using (var host = new ConnectEntityServiceHost("i69_connect_refusal", "I69WS"))
            {
                var client = new ConnectEntityService("I69WS", ConnectEntityServiceHost.Password, host.Url, false);
                client.Insert(new VelviVia.Entities.Document { CollectionIdentifier = ConnectEntityServiceHost.DocumentsCollection, Identifier = "W-1" });
                Assert.Equal("The item already exists.", Assert.ThrowsAny<System.ServiceModel.FaultException>(() => client.Insert(new VelviVia.Entities.Document { CollectionIdentifier = ConnectEntityServiceHost.DocumentsCollection, Identifier = "W-1" })).Message);
            }
        }
    }
}
