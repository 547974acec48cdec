/*
 * Binds HandleQuestion in Ninject as the Rebus handler for three request message types, so
 * resolving any of them yields it.
 */
using Dorneno.Integrations.StUFZKN.Messages;
using Ninject.Modules;
using Rebus;
using Rebus.Handlers;

namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    public class BindindModule : NinjectModule
    {
        public override void Load()
        {
            // With no scope given, Ninject resolves each binding transiently.
            Bind<IHandleMessages<ZAKLV01Request>>().To<HandleQuestion>();
            Bind<IHandleMessages<EDCLV01Request>>().To<HandleQuestion>();
            Bind<IHandleMessages<BSLLV01Request>>().To<HandleQuestion>();
        }
    }
}
