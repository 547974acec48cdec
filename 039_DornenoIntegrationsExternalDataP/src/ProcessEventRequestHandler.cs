using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.ConnectService;
using Dorneno.Integrations.ExternalData.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    /// <summary>
    /// Takes the subscription requests of the event reception service: the citizen or company is
    /// read from Connect, the StUF-BG processor for the configured version registers (T) or
    /// withdraws (V) the interest at the data broker, and Connect's subscribed flag follows a
    /// processed request.
    /// </summary>
    public class ProcessEventRequestHandler :
        IHandleMessages<PersonSubscriptionRequest>,
        IHandleMessages<DeletePersonRequest>,
        IHandleMessages<LinkedAddressSubscriptionRequest>,
        IHandleMessages<CompanySubscriptionRequest>,
        IHandleMessages<DeleteCompanyRequest>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProcessEventRequestHandler));

        private Settings settings;

        public ProcessEventRequestHandler(IBus bus)
        {
            Bus = bus;
        }

        public IBus Bus { get; set; }

        public Settings Settings
        {
            get { return settings ?? (settings = new Settings()); }
            set { settings = value; }
        }

        public Task Handle(PersonSubscriptionRequest message)
        {
            return Process(message, "PersonSubscription", () => new List<Entity> { ConnectEntityService.GetCitizen(message.Identifier) },
                message.Subscribe, message.Forcefully, message.DoReply);
        }

        public Task Handle(CompanySubscriptionRequest message)
        {
            return Process(message, "CompanySubscription", () => new List<Entity> { ConnectEntityService.GetCompany(message.Identifier) },
                message.Subscribe, message.Forcefully, message.DoReply);
        }

        public Task Handle(DeletePersonRequest message)
        {
            return Process(message, "DeletePerson", () => new List<Entity> { ConnectEntityService.GetCitizen(message.Identifier) }, false, true, false);
        }

        public Task Handle(DeleteCompanyRequest message)
        {
            return Process(message, "DeleteCompany", () => new List<Entity> { ConnectEntityService.GetCompany(message.Identifier) }, false, true, false);
        }

        /// <summary>
        /// The citizens and companies linked to the case (or case document) whose processed state
        /// changed.
        /// </summary>
        public Task Handle(LinkedAddressSubscriptionRequest message)
        {
            return Process(message, "LinkedAddressSubscription", () =>
            {
                var entities = new List<Entity>();
                entities.AddRange(ConnectEntityService.GetLinkedCitizen(message.Identifier, message.ParentEntityType));
                entities.AddRange(ConnectEntityService.GetLinkedCompany(message.Identifier, message.ParentEntityType));
                return entities;
            }, message.Subscribe, message.Forcefully, message.DoReply);
        }

        private async Task Process(BaseMessage message, string name, Func<List<Entity>> getEntities, bool subscribe, bool forcefully, bool doReply)
        {
            var response = new SubscriptionResponse { CorrelationId = message.CorrelationId };
            try
            {
                using (new Transaction("Handle" + name, "subscription", message.DistributedTracingData))
                {
                    CommonUtility.IntializeContext(message.CorrelationId, false);
                    Logger.DebugFormat("Handle({0}Request): Starts", name);
                    Settings.Load();
                    ConnectEntityService.Settings = Settings;
                    foreach (var entity in getEntities())
                    {
                        var action = GetAction(entity, subscribe, forcefully);
                        var processor = EventRequestProcessorFactory.GetProcessor(entity, Settings);
                        var result = processor.ProcessMessage(entity, action);
                        if (result.IsProcessed)
                        {
                            UpdateSubscriptionStatus(entity, action == SubscriptionAction.Subscribe);
                        }
                        response.IsProcessed = result.IsProcessed;
                        response.IsSent = result.IsSent;
                        response.IsSkipped = result.IsSkipped;
                        response.ErrorMessage = result.ErrorMessage;
                    }
                    Logger.DebugFormat("Handle({0}Request): End", name);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                if (doReply)
                {
                    await ExceptionTransmitter.TransmitException(Bus, message, exception);
                }
                return;
            }
            if (doReply)
            {
                await Bus.Reply(response);
            }
        }

        /// <summary>
        /// A subscribe for an entity that is already subscribed, or an unsubscribe for one that is
        /// not, is skipped unless the request is forceful.
        /// </summary>
        private static SubscriptionAction GetAction(Entity entity, bool subscribe, bool forcefully)
        {
            bool subscribed = entity is Citizen ? ((Citizen)entity).Subscribed : entity is CompanyNHR && ((CompanyNHR)entity).Subscribed;
            if (!forcefully && subscribed == subscribe)
            {
                return SubscriptionAction.NoAction;
            }
            return subscribe ? SubscriptionAction.Subscribe : SubscriptionAction.Unsubscribe;
        }

        private static void UpdateSubscriptionStatus(Entity entity, bool status)
        {
            if (entity is Citizen)
            {
                ConnectEntityService.UpdateSubscriptionStatus((Citizen)entity, status);
            }
            else if (entity is CompanyNHR)
            {
                ConnectEntityService.UpdateSubscriptionStatus((CompanyNHR)entity, status);
            }
        }
    }
}
