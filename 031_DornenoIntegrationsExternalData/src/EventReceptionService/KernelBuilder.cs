/*
 * Builds one shared Ninject kernel on first call and returns that same kernel on later calls. It
 * loads BindingModule and binds Rebus's IContainerAdapter to a Ninject adapter that wraps this
 * kernel.
 */
using Dorneno.Integrations.Messaging.ResponseHandler;
using Ninject;
using Ninject.Modules;
using Rebus.Ninject;
using System.Collections.Generic;
using Rebus.Activation;

namespace Dorneno.Integrations.ExternalData.EventReceptionService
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
            Kernel.Load(new List<INinjectModule>()
            {
                new BindingModule(),
            });

            // The argument name "kernel" must match the adapter's constructor parameter for
            // Ninject to pass this kernel to it.
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);
            return Kernel;
        }
    }
}
