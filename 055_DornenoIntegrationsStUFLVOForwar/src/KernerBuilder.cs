/*
 * Lazily creates one shared Ninject kernel and binds Rebus's IContainerAdapter to a Ninject
 * adapter built around that same kernel.
 */
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;

namespace Dorneno.Integrations.StUFLVO.ForwardService
{
    public static class KernerBuilder
    {
        public static IKernel Kernel;
        public static IKernel BuildKernel()
        {
            // Repeat calls return the existing kernel without binding again.
            if (Kernel != null)
                return Kernel;
            Kernel = new StandardKernel();
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
