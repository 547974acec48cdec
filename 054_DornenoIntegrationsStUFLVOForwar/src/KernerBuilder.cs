/*
 * Creates the shared Ninject kernel on the first call, loading BindingModule and registering a
 * Rebus container adapter; later calls return the stored Kernel.
 */
using Dorneno.Integrations.StUFLVO.Forwarder;
using Ninject;
using Ninject.Modules;
using Rebus.Activation;
using Rebus.Ninject;
using System.Collections.Generic;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public static class KernerBuilder
    {
        public static IKernel Kernel;

        public static IKernel BuildKernel()
        {
            if (Kernel != null)
                return Kernel;

            Kernel = new StandardKernel();
            Kernel.Load(new List<INinjectModule>() { new BindingModule() });

            // The adapter is handed this same kernel, so Rebus and the rest of the code share one
            // set of bindings.
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);
            return Kernel;
        }

    }
}
