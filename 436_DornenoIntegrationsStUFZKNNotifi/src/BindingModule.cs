/*
 * Registers one handler for every incoming StUF notification message type, so the
 * dependency-injection container resolves the same handler whatever kind of message arrives.
 */
using Ninject.Modules;
using Rebus.Handlers;
using Dorneno.Integrations.StUFZKN.Messages;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            // Each of these twelve bindings points at the same class, so that class must implement
            // IHandleMessages for each of these message types. A message type with no binding here
            // gets no handler from this module.
            Bind<IHandleMessages<ZAKLK02Request>>().To<HandleNotification>();
            Bind<IHandleMessages<ZAKLK01Request>>().To<HandleNotification>();
            Bind<IHandleMessages<EDCLK02Request>>().To<HandleNotification>();
            Bind<IHandleMessages<EDCLK01Request>>().To<HandleNotification>();
            Bind<IHandleMessages<EDCCheckOutRequest>>().To<HandleNotification>();
            Bind<IHandleMessages<EDCCheckInRequest>>().To<HandleNotification>();
            Bind<IHandleMessages<EDCCancelCheckOutRequest>>().To<HandleNotification>();
            Bind<IHandleMessages<EDCUnlinkRequest>>().To<HandleNotification>();
            Bind<IHandleMessages<CreateBesluitBSLRequest>>().To<HandleNotification>();
            Bind<IHandleMessages<UpdateBesluitBSLRequest>>().To<HandleNotification>();
            Bind<IHandleMessages<Bv01Request>>().To<HandleNotification>();
            Bind<IHandleMessages<Fo01Request>>().To<HandleNotification>();
        }
    }
}
