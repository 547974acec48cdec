/*
 * Creates the Ninject kernel once and caches it in the public static Kernel field, so later calls
 * return the same instance. It loads BindingModule and binds Rebus's IContainerAdapter to a
 * NinjectContainerAdapter built on that kernel.
 */
using NInject = global::Ninject;
using NInjectModules = global::Ninject.Modules;
using Rebus.Ninject;
using Rebus.Activation;
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    public static class KernelBuilder
    {
        public static NInject.IKernel Kernel;

        public static NInject.IKernel BuildKernel()
        {
            if (Kernel != null)
            {
                return Kernel;
            }
            Kernel = new NInject.StandardKernel();

            Kernel.Load(new List<NInjectModules.INinjectModule>
            {
                new BindingModule()
            });

            // Passing the kernel as the constructor argument lets the adapter resolve the handlers
            // bound above.
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
