/*
 * Creates the Ninject kernel, disposing any previous one, loads BindingModule and binds Rebus's
 * container adapter to that same kernel; calling again replaces the static Kernel.
 */
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;
using System.Collections.Generic;

namespace Dorneno.Integrations.Admin.Services
{
    public static class KernelBuilder
    {
        public static IKernel Kernel;

        public static IKernel BuildKernel()
        {
            Kernel?.Dispose();

            Kernel = new StandardKernel();

            Kernel.Load(new List<Ninject.Modules.INinjectModule>
            {
                new BindingModule()
            });

            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
