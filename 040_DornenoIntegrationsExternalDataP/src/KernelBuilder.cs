/*
 * Creates the process-wide Ninject kernel once and caches it in a static field, so later calls
 * return that same instance. The kernel loads BindingModule and binds a Rebus container adapter
 * that wraps the kernel itself.
 */
using Ninject;
using Ninject.Modules;
using Rebus.Activation;
using Rebus.Ninject;
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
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
            Kernel.Load(new List<INinjectModule>() { new BindingModule() });
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);
            return Kernel;
        }

    }


}
