/*
 * Maps each handled message type to its Rebus handler class, so the container resolves the
 * BBMessage and UpdateFeedbackRequest handlers.
 */
using Dorneno.BB.Messages;
using Ninject.Modules;
using Rebus.Handlers;

namespace Dorneno.BB.Handlers
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IHandleMessages<BBMessage>>().To<BerichtenBoxHandler>();
            Bind<IHandleMessages<UpdateFeedbackRequest>>().To<UpdateFeedbackRequestHandler>();
        }
    }
}
