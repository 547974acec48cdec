/*
 * Lazily creates one shared Ninject kernel that binds Rebus's container adapter, passing the
 * kernel itself as the adapter's kernel argument; later calls return that same kernel.
 */
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService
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
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
