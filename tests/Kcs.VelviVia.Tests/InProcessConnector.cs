using System;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.NHibernate;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// A VelviVia connector's handlers on its own queue, in the test process, as its start wires
    /// them (shared queue folder and subscriptions, JSON with type names, its messages routed to
    /// the area's Coordinator), with the handlers as the test registers them (a VelviVia channel
    /// handed in to a test replacement of the entity service, or none: the handler then connects
    /// to the Connect entity service at its CONNECTURL itself).
    /// </summary>
    public sealed class InProcessConnector : IDisposable
    {
        public BuiltinHandlerActivator Activator { get; } = new BuiltinHandlerActivator();

        public InProcessConnector(string queue, Action<BuiltinHandlerActivator> handlers, Action<TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder> routes)
        {
            handlers(Activator);
            Configure.With(Activator)
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq(queue))
                .Subscriptions(s => s.StoreInNDb())
                .Routing(r => routes(r.TypeBased()))
                .Start();
        }

        public void Dispose() => Activator.Dispose();
    }
}
