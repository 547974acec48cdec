/*
 * Registers ProcessEventRequestHandler as the handler for five message types: person and company
 * subscriptions, linked-address subscriptions, and person and company deletions. Resolving
 * IHandleMessages<T> for any of these therefore yields that class; KernelBuilder loads this module
 * into its kernel.
 */
using NInject = global::Ninject;
using NInjectModules = global::Ninject.Modules;
using Rebus.Handlers;
using Dorneno.Integrations.ExternalData.Messages;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    public class BindingModule : NInjectModules.NinjectModule
    {
        public override void Load()
        {
            Bind<IHandleMessages<PersonSubscriptionRequest>>().To<ProcessEventRequestHandler>();
            Bind<IHandleMessages<DeletePersonRequest>>().To<ProcessEventRequestHandler>();
            Bind<IHandleMessages<LinkedAddressSubscriptionRequest>>().To<ProcessEventRequestHandler>();
            Bind<IHandleMessages<CompanySubscriptionRequest>>().To<ProcessEventRequestHandler>();
            Bind<IHandleMessages<DeleteCompanyRequest>>().To<ProcessEventRequestHandler>();

        }
    }
}
