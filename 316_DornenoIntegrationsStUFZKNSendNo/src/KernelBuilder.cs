/*
 * Builds one shared Ninject kernel on the first call, loads the binding module into it, and
 * returns the cached kernel on every later call.
 */
using Ninject;
using Ninject.Modules;
using Rebus.Activation;
using Rebus.Ninject;
using System.Collections.Generic;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    public static class KernelBuilder
    {
        public static IKernel Kernel;

        public static IKernel BuildKernel()
        {
            if (Kernel != null) return Kernel;

            Kernel = new StandardKernel();
            Kernel.Load(new List<INinjectModule>
            {
                new BindingModule()
            });

            // The adapter gets this same kernel as its constructor argument, so the bus resolves
            // handlers from the bindings loaded above.
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>()
                .WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
