// Stand-in for Rebus.CastleWindsor, which is not served here: the container adapter hands on to
// Castle Windsor: the handlers of the message's type and of each of its base types and interfaces
// are resolved from the container and released after each message, and the bus is registered in
// the container once it is started, which then owns it: disposing the container disposes the bus.
using System;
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
            Type messageType = message?.GetType() ?? typeof(TMessage);
            var resolved = GetTypes(messageType)
                .Where(t => typeof(TMessage).IsAssignableFrom(t) || t.IsAssignableFrom(typeof(TMessage)))
                .SelectMany(t => _container.ResolveAll(typeof(IHandleMessages<>).MakeGenericType(t)).Cast<object>())
                .ToList();
            transactionContext.OnDisposed(context =>
            {
                foreach (var handler in resolved)
                {
                    _container.Release(handler);
                }
            });
            // A handler class registered for several of these types is handed the message once.
            var handlers = resolved
                .OfType<IHandleMessages<TMessage>>()
                .GroupBy(h => h.GetType())
                .Select(g => g.First())
                .ToList();
            return Task.FromResult<IEnumerable<IHandleMessages<TMessage>>>(handlers);
        }

        static IEnumerable<Type> GetTypes(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                yield return t;
            }

            foreach (Type i in type.GetInterfaces())
            {
                yield return i;
            }
        }

        public void SetBus(IBus bus)
        {
            _container.Register(
                Component.For<IBus>().Instance(bus),
                Component.For<ISyncBus>().UsingFactoryMethod(k => bus.Advanced.SyncBus).LifestyleTransient(),
                Component.For<IMessageContext>().UsingFactoryMethod(k => MessageContext.Current).LifestyleTransient(),
                Component.For<BusOwner>().UsingFactoryMethod(k => new BusOwner(bus)));
            // Windsor disposes no instance it was handed, so the bus is owned through this singleton:
            // disposing the container stops the bus.
            _container.Resolve<BusOwner>();
        }

        class BusOwner : IDisposable
        {
            readonly IBus _bus;

            public BusOwner(IBus bus)
            {
                _bus = bus;
            }

            public void Dispose()
            {
                _bus.Dispose();
            }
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
