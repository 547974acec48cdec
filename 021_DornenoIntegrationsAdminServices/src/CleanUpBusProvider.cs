// The bus provider that BulkReprocessMessageService starts with, which the first commit names and
// declares nowhere: a one-way Rebus client on the machine's MSMQ transport, one per integration,
// sending each message type to the endpoint that the program's <rebus><endpoints> names for it.
using System.Collections.Concurrent;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;

namespace Dorneno.Integrations.Admin.Services
{
    public class CleanUpBusProvider : ICleanUpBusProvider
    {
        private static readonly ConcurrentDictionary<string, IBus> buses = new ConcurrentDictionary<string, IBus>();

        public IBus GetBus(Models.Integration integration)
        {
            return buses.GetOrAdd(integration.GUID, _ => Configure.With(new BuiltinHandlerActivator())
                .Transport(t => t.UseMsmqAsOneWayClient())
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Start());
        }
    }
}
