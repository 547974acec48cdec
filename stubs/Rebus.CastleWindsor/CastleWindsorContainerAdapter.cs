// Stand-in for Rebus.CastleWindsor, which is not served here: the container adapter hands on to
// Castle Windsor: handlers are resolved from the container and released after each message,
// and the bus is registered in the container once it is started.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Bus.Advanced;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Transport;

namespace Rebus.Config
{
    public class CastleWindsorContainerAdapter : IContainerAdapter
    {
        readonly IWindsorContainer _container;

        public CastleWindsorContainerAdapter(IWindsorContainer container)
        {
            _container = container;
        }

        public Task<IEnumerable<IHandleMessages<TMessage>>> GetHandlers<TMessage>(TMessage message, ITransactionContext transactionContext)
        {
            var handlers = _container.ResolveAll<IHandleMessages<TMessage>>();
            transactionContext.OnDisposed(context =>
            {
                foreach (var handler in handlers)
                {
                    _container.Release(handler);
                }
            });
            return Task.FromResult<IEnumerable<IHandleMessages<TMessage>>>(handlers.ToList());
        }

        public void SetBus(IBus bus)
        {
            _container.Register(
                Component.For<IBus>().Instance(bus),
                Component.For<ISyncBus>().UsingFactoryMethod(k => bus.Advanced.SyncBus).LifestyleTransient(),
                Component.For<IMessageContext>().UsingFactoryMethod(k => MessageContext.Current).LifestyleTransient());
        }
    }
}

namespace Rebus.CastleWindsor
{
    // The namespace older callers import.
    internal static class CastleWindsorNamespace
    {
    }
}
