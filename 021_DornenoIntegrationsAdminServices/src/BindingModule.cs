/*
 * Registers ResponseHandler with Ninject as the Rebus handler for both base messages and business
 * exception messages.
 */
using Dorneno.Integrations.Admin.Services;
using Rebus.Handlers;
using Ninject.Modules;

namespace Dorneno.Integrations.Admin.Services
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IHandleMessages<Base.Messages.BaseMessage>>().To<ResponseHandler>();
            Bind<IHandleMessages<Base.Messages.BusinessExceptionMessage>>().To<ResponseHandler>();
        }
    }
}
