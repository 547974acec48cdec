/*
 * Registers ResponseHandler with Ninject as the Rebus handler for incoming reply messages,
 * including business exception replies.
 */
using Dorneno.Integrations.Base.Messages;
using Ninject.Modules;
using Rebus.Handlers;

namespace Dorneno.Integrations.Messaging.ResponseHandler
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IHandleMessages<BaseMessage>>().To<ResponseHandler>();
            this.Bind<IHandleMessages<BusinessExceptionMessage>>().To<ResponseHandler>();
        }
    }
}
