/*
 * Lazily builds one shared Ninject kernel, loads BindingModule into it and binds Rebus's
 * IContainerAdapter to a Ninject adapter over that same kernel. Later calls return the instance
 * already held in the public static field.
 */
using Dorneno.Integrations.StUFLVO.Messaging;
using Ninject;
using Ninject.Modules;
using Rebus.Activation;
using Rebus.Ninject;
using System.Collections.Generic;

namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    public static class KernerBuilder
    {
        public static IKernel Kernel;

        /// <summary>
        /// Create Ninject Kernal container
        /// </summary>
        /// <returns>Ninject Kernal</returns>
        public static IKernel BuildKernel()
        {
            if (Kernel != null)
                return Kernel;

            Kernel = new StandardKernel();

            Kernel.Load(new List<INinjectModule>() {
                new BindingModule()
            });

            // The adapter receives this same kernel through its constructor parameter named
            // "kernel".
            Kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);
           
            return Kernel;
        }
    }
}
