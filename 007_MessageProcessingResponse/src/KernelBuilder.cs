/*
 * Lazily builds one shared Ninject kernel with the Rebus container adapter bound; repeated calls
 * return the same kernel.
 */
using Ninject;
using Rebus.Ninject;
using Rebus.Activation;

namespace MessageProcessingResponse
{
    public static class KernelBuilder
    {
        public static IKernel Kernel = null;
        public static IKernel BuildKernel()
        {
            if (Kernel != null)
            {
                return Kernel;
            }

            Kernel = new StandardKernel();
            // The kernel itself is passed as the adapter's "kernel" argument.
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>()
                .WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
