/*
 * Holds one process-wide Ninject kernel. The first BuildKernel call creates it and binds Rebus's
 * container adapter, and later calls return the same instance.
 */
using System.Data.Entity.Core.EntityClient;
using System.Linq.Expressions;
using System.ServiceModel;
using Dorneno.Integrations.DataLayer;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUFZKN.Messaging;
using Ninject;
using Ninject.Activation;
using Ninject.Parameters;
using Ninject.Syntax;
using Rebus.Bus;
using Rebus.Ninject;

namespace Dorneno.Integrations.StUFZKN.SendNotificationService
{
    public static class KernelBuilder
    {
        public static IKernel Kernel;

        public static IKernel BuildKernel()
        {
            if (Kernel != null)
            {
                return Kernel;
            }

            Kernel = new StandardKernel();
            // The kernel itself is the adapter's "kernel" constructor argument, so the adapter
            // works against this same container.
            Kernel.Bind<Rebus.Activation.IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
