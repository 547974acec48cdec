/*
 * Creates one shared Ninject kernel on first call, binding IContainerAdapter to
 * NinjectContainerAdapter over that kernel; later calls return it unchanged.
 */
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;

namespace Dorneno.BB.Services
{
    public static class KernelBuilder
    {
        public static IKernel Kernel;

        public static IKernel BuildKernel()
        {
            if (Kernel != null)
                return Kernel;

            Kernel = new StandardKernel();
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);
            return Kernel;
        }
    }
}
