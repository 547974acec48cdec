/*
 * Registers ProcessNotificationMessageHandler as the Ninject binding for handling every incoming
 * NotificationMessage.
 */
using Dorneno.Integrations.ExternalData.Messages;
using Ninject.Modules;
using Rebus.Handlers;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<IHandleMessages<NotificationMessage>>().To<ProcessNotificationMessageHandler>();
        }
    }
}
