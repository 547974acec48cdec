/*
 * Binds each of the three StUF question message types to the same HandleQuestion class in Ninject,
 * so every one of these requests is dispatched to a single Rebus handler.
 */
using Ninject.Modules;
using Rebus.Handlers;
using Dorneno.Integrations.StUFZKN.Messages;

namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IHandleMessages<BSLLV01Request>>().To<HandleQuestion>();
            this.Bind<IHandleMessages<ZAKLV01Request>>().To<HandleQuestion>();
            this.Bind<IHandleMessages<EDCLV01Request>>().To<HandleQuestion>();
        }
    }
}
