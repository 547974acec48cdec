/*
 * Builds one shared Ninject kernel on the first call and returns that same instance afterwards. It
 * loads BindingModule and binds Rebus's container adapter to a NinjectContainerAdapter that wraps
 * this kernel.
 */
using Dorneno.Integrations.Messaging.ResponseHandler;
using Ninject;
using Rebus.Ninject;

namespace Dorneno.Integration.StUFZKN.ReceptionService
{
    public static class KernelBuilder
    {
        public static IKernel Kernel;
        
        public static IKernel BuildKernel()
        {
            if (Kernel != null)
                return Kernel;

            Kernel = new StandardKernel();
            Kernel.Load(new System.Collections.Generic.List<Ninject.Modules.INinjectModule>()
            {
                new BindingModule()
            });

            Kernel.Bind<Rebus.Activation.IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", Kernel);
            return Kernel;
        }
    }
}
