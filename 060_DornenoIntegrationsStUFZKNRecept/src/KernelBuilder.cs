/*
 * Builds a Ninject kernel holding the notification and question handler bindings, plus a Rebus
 * container adapter that resolves from that same kernel.
 */
using System.Collections.Generic;
using Dorneno.Integrations.StUFZKN.NotificationHandler;
using Dorneno.Integrations.StUFZKN.QuestionHandler;
using Ninject;
using Ninject.Modules;
using Rebus.Activation;
using Rebus.Ninject;

namespace Dorneno.Integrations.StUFZKN.ReceptionHandler
{
    public static class KernelBuilder
    {
        public static IKernel BuildKernel(string name)
        {
            var kernel = new StandardKernel();
            kernel.Load(
                new List<INinjectModule>
                {
                    new NotificationHandler.BindingModule(), new QuestionHandler.BindingModule()
                });
            // Passing this kernel in means Rebus resolves handlers from the modules loaded above.
            kernel.Bind<IContainerAdapter>().To<NinjectContainerAdapter>().WithConstructorArgument("kernel", kernel);
            return kernel;
        }
    }
}
