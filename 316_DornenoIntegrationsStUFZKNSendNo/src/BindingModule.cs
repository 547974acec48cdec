/*
 * Maps both the case and the document notification request message types to the same handler
 * class, so the bus resolves one handler type for either message.
 */
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using Ninject.Modules;
using Rebus.Handlers;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IHandleMessages<SendCaseNotificationRequest>>().To<SendNotificationHandlerInit>();
            Bind<IHandleMessages<SendDocumentNotificationRequest>>().To<SendNotificationHandlerInit>();
        }
    }
}
