/*
 * Creates one shared Ninject kernel on the first call, loads the handler bindings and binds the
 * Rebus container adapter to that same kernel; later calls return the stored instance.
 */
using Ninject;
using Ninject.Modules;
using Rebus.Activation;
using Rebus.Ninject;
using System.Collections.Generic;

namespace Dorneno.BB.Handlers
{
    public static class KernelBuilder
    {
        public static IKernel Kernel = default;
        public static IKernel BuildKernel()
        {
            if (Kernel != null)
            {
                return Kernel;
            }
            //Bind kernel
            Kernel = new StandardKernel();
            // Initializing DI
            Kernel.Load(new List<INinjectModule>() { new BindingModule() });
            // Rebus Container
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);
            return Kernel;
        }
    }
}
