// The clean-up service that the admin web site's clean-up pages start (015) and that the first
// commit declares only as ICleanUpService: each citizen or company is subscribed or unsubscribed
// by sending the integration's subscription request on the integration's bus.
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Dtos.Events;
using Dorneno.Integrations.ExternalData.Messages;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
    public class CleanUpService : ServiceBase, ICleanUpService
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(CleanUpService));
        private readonly ICleanUpBusProvider busProvider;
        private readonly string token;

        private bool abortRequest;

        private static event Action<string> OnAbort;

        public event CleanupProgressHandler OnCleanupProgressChanged;

        /// <summary>Stops the clean-up started under the given token after the entity in hand.</summary>
        public static void Stop(string token)
        {
            OnAbort?.Invoke(token);
        }

        public CleanUpService(ServiceContext context, string token) : this(new CleanUpBusProvider(), context, token) { }

        public CleanUpService(ICleanUpBusProvider busProvider, ServiceContext context, string token) : base(context)
        {
            this.busProvider = busProvider;
            this.token = token;
            OnAbort += t => { if (string.Equals(t, this.token)) abortRequest = true; };
        }

        public void SubscribeCitizenEntities(string instanceId, IList<CitizenDto> citizens) => SendAll<PersonSubscriptionRequest>(instanceId, Identifiers(citizens), true);

        public void UnsubscribeCitizenEntities(string instanceId, IList<CitizenDto> citizens) => SendAll<PersonSubscriptionRequest>(instanceId, Identifiers(citizens), false);

        public void SubscribeCitizen(string instanceId, CitizenDto citizen) => SendAll<PersonSubscriptionRequest>(instanceId, new[] { citizen.Identifier }, true);

        public void UnsubscribeCitizen(string instanceId, CitizenDto citizen) => SendAll<PersonSubscriptionRequest>(instanceId, new[] { citizen.Identifier }, false);

        public void SubscribeCompanyEntities(string instanceId, IList<CompanyDto> companies) => SendAll<CompanySubscriptionRequest>(instanceId, Identifiers(companies), true);

        public void UnsubscribeCompanyEntities(string instanceId, IList<CompanyDto> companies) => SendAll<CompanySubscriptionRequest>(instanceId, Identifiers(companies), false);

        public void SubscribeCompany(string instanceId, CompanyDto company) => SendAll<CompanySubscriptionRequest>(instanceId, new[] { company.Identifier }, true);

        public void UnsubscribeCompany(string instanceId, CompanyDto company) => SendAll<CompanySubscriptionRequest>(instanceId, new[] { company.Identifier }, false);

        private static IList<string> Identifiers(IList<CitizenDto> citizens) => citizens.Select(c => c.Identifier).ToList();

        private static IList<string> Identifiers(IList<CompanyDto> companies) => companies.Select(c => c.Identifier).ToList();

        /// <summary>
        /// One request per identifier, each counted as done or failed; progress is reported after
        /// each, and the last report is Completed (or Exception when the integration is unknown).
        /// </summary>
        private void SendAll<TRequest>(string instanceId, IList<string> identifiers, bool subscribe) where TRequest : UpdateSubscriptionRequest, new()
        {
            var startTime = DateTime.Now;
            int done = 0, failed = 0;
            var integration = GetIntegration(instanceId);
            if (integration == null)
            {
                Report(new ProgressEventArgs(0, identifiers.Count, ProgressAction.Delete, startTime, ProgressStatus.Exception, 0, "Integration not found: " + instanceId, true));
                return;
            }
            var bus = busProvider.GetBus(integration);
            Report(new ProgressEventArgs(0, identifiers.Count, ProgressAction.Delete, startTime, ProgressStatus.Started));
            foreach (var identifier in identifiers)
            {
                if (abortRequest)
                    break;
                try
                {
                    bus.Send(new TRequest { CorrelationId = Guid.NewGuid().ToString(), Identifier = identifier, Subscribe = subscribe }).GetAwaiter().GetResult();
                    done++;
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    failed++;
                }
                Report(new ProgressEventArgs(done, identifiers.Count, ProgressAction.Delete, startTime, ProgressStatus.InProgress, failed, null, failed > 0));
            }
            Report(new ProgressEventArgs(done, identifiers.Count, ProgressAction.Delete, startTime, ProgressStatus.Completed, failed, null, failed > 0));
        }

        private void Report(ProgressEventArgs e)
        {
            if (abortRequest)
                e.Status = ProgressStatus.Aborted.ToString();
            logger.DebugFormat("Clean-up progress [token={0}]: {1}/{2} {3}", token, e.RecordsProcessed, e.TotalRecords, e.Status);
            OnCleanupProgressChanged?.Invoke(e);
        }
    }
}
