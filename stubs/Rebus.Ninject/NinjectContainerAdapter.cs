// Stand-in for Rebus.Ninject, which is not served here: the Rebus 8 container adapter over the
// Ninject kernel. Handlers are resolved from the kernel for the message's type and for each of
// its base types and interfaces; the started bus is bound in the kernel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ninject;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Bus.Advanced;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Transport;

namespace Rebus.Ninject
{
    public class NinjectContainerAdapter : IContainerAdapter
    {
        private readonly IKernel kernel;
        private bool busSet;

        public NinjectContainerAdapter(IKernel kernel)
        {
            this.kernel = kernel ?? throw new ArgumentNullException(nameof(kernel));
        }

        public Task<IEnumerable<IHandleMessages<TMessage>>> GetHandlers<TMessage>(TMessage message, ITransactionContext transactionContext)
        {
            Type messageType = message?.GetType() ?? typeof(TMessage);
            var handlers = GetTypes(messageType)
                .Where(t => typeof(TMessage).IsAssignableFrom(t) || t.IsAssignableFrom(typeof(TMessage)))
                .SelectMany(t => kernel.GetAll(typeof(IHandleMessages<>).MakeGenericType(t)))
                .OfType<IHandleMessages<TMessage>>()
                .GroupBy(h => h.GetType())
                .Select(g => g.First())
                .ToList();

            return Task.FromResult<IEnumerable<IHandleMessages<TMessage>>>(handlers);
        }

        public void SetBus(IBus bus)
        {
            if (busSet)
            {
                throw new InvalidOperationException("A bus has already been set for this container adapter.");
            }

            busSet = true;
            kernel.Bind<IBus>().ToConstant(bus);
            kernel.Bind<ISyncBus>().ToMethod(k => bus.Advanced.SyncBus);
            kernel.Bind<IMessageContext>().ToMethod(k => MessageContext.Current);
        }

        private static IEnumerable<Type> GetTypes(Type type)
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
    }
}
