/*
 * Lazily creates one shared Ninject kernel, loads BindingModule into it and binds Rebus's
 * IContainerAdapter to a NinjectContainerAdapter that wraps that same kernel.
 */
using Dorneno.Integrations.Messaging.ResponseHandler;
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;
using System.Collections.Generic;

namespace Dorneno.Integrations.StUFLVO.ReceptionService
{
    public static class KernerBuilder
    {
        public static IKernel Kernel;

        public static IKernel BuildKernel()
        {
            // Repeat calls return the existing kernel without loading modules or adding bindings
            // again.
            if (Kernel != null)
            {
                return Kernel;
            }
            Kernel = new Ninject.StandardKernel();
            Kernel.Load(new List<Ninject.Modules.INinjectModule>()
            {
                new BindingModule(),
            });
            // The adapter receives the kernel itself as its "kernel" argument, so it resolves from
            // this container.
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);

            return Kernel;
        }
    }
}
