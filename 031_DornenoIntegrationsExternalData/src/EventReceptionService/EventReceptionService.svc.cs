/*
 * Receives entity events and subscription requests over WCF and turns them into service-bus
 * messages. HandleEvent loads settings, checks the client and validates the event, then dispatches
 * on the entity's runtime type. Citizen and company FINALUNLINK events become delete requests,
 * while Case and, if enabled, CaseDocument events go through ProcessParentEvent. That method sends
 * a linked-address subscription change on UPDATE and hands LINK and UNLINK to
 * ProcessLinkUnlinkEvent, which sends a person or company subscription request.
 * PersonSubscriptionUpdate and CompanySubscriptionUpdate send a request under a fresh correlation
 * id and block until ResponseHandler returns the reply keyed by that id. Every bus send is an
 * async call waited on synchronously, so each operation finishes its send before it returns.
 */
using VelviVia.Entities;
using VelviVia.Events.Interface;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.ConnectService;
using Dorneno.Integrations.ExternalData.EventReceptionService.Interface;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.Messaging.ResponseHandler;
using log4net;
using System;
using System.Threading.Tasks;
using Dorneno.Integrations.Apm;
using VelviVia.Entities.Government;
using System.ServiceModel;
using ConnectEntityService = Dorneno.Integrations.ExternalData.ConnectService.ConnectEntityService;

namespace Dorneno.Integrations.ExternalData.EventReceptionService
{
    [ElasticApmWcfParameterInspector, ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public partial class EventReceptionService : IEventHandler, IEventProcessor
    {
        #region Properties
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EventReceptionService));
        /// <summary>
        /// Backing field for the lazily created Settings; HandleEvent and ReturnCredentials call
        /// Load on it each time, while the two subscription methods use it as it stands.
        /// </summary>
        private Settings settings;
        /// <summary>
        /// Backing field for the lazily created response handler that the subscription methods
        /// block on for replies.
        /// </summary>
        private IResponseHandler responseHandler;
        private const string EVENT_NEW = "NEW";
        /// <summary>
        /// Event type names are compared with InvariantCultureIgnoreCase, so "link" and "LINK" are
        /// treated the same.
        /// </summary>
        private const string EVENT_FINALUNLINK = "FINALUNLINK";
        private const string EVENT_LINK = "LINK";
        private const string EVENT_UNLINK = "UNLINK";

        /// <summary>
        /// Gets or sets the external data settings.
        /// </summary>
        public Settings Settings
        {
            // Creates a Settings instance on first read; setting the property to null makes the
            // next read create a fresh one.
            get { return settings ?? (settings = new Settings()); }
            set { settings = value; }
        }

        /// <summary>
        /// Internal so other code in the assembly can put in its own handler before a subscription
        /// request waits on it; assigning null brings back the default ResponseHandler on the next
        /// read.
        /// </summary>
        internal IResponseHandler ResponseHandler
        {
            get { return responseHandler ?? (responseHandler = new ResponseHandler()); }
            set { responseHandler = value; }
        }
        #endregion

        #region Methods

        /// <inheritdoc />
        public bool HandleEvent(ItemEventData itemEventData)
        {
            // Stays false when client validation fails or any exception is caught below, so the
            // caller gets false and never an exception from this method.
            bool returnValue = false;
            try
            {
                // Settings are reloaded for every event and the same instance is handed to
                // ConnectEntityService before the client check runs.
                Settings.Load();
                ConnectEntityService.Settings = Settings;

                Logger.Debug("HandleEvent: Starts");

                // When no client secret is configured, ValidateClient is never called; when one is
                // configured and validation fails, all processing is skipped and false is returned
                // without an error being logged.
                if (string.IsNullOrWhiteSpace(Settings.ConnectClientSecret)
                    || DornenoAuthentication.ValidateClient())
                {
                    // These argument checks throw into the catch block below, so a null event, a
                    // missing entity or an empty event type ends as a logged error and a false
                    // result.
                    if (itemEventData == null)
                    {
                        throw new ArgumentNullException("itemEventData");
                    }

                    if (itemEventData.Entity == null)
                    {
                        throw new ArgumentException("No entity data is present.");
                    }

                    if (string.IsNullOrEmpty(itemEventData.EventType))
                    {
                        throw new ArgumentException("Event type is empty.");
                    }

                    // Debug logging.
                    Logger.DebugFormat("EventType={0} EntityType={1}", itemEventData.EventType, itemEventData.Entity.GetType().Name);

                    // Type checks run in this order and the first match wins; an entity of any
                    // other type falls through to the final else and still counts as success.
                    if (itemEventData.Entity is Citizen)
                    {
                        ProcessCitizenEvent(itemEventData);
                    }

                    else if (itemEventData.Entity is CompanyNHR)
                    {
                        ProcessCompanyEvent(itemEventData);
                    }
                    else if (itemEventData.Entity is Case)
                    {
                        var modifiedCase = itemEventData.Entity as Case;
                        // A case whose type is in the configured ignore list returns false, unlike
                        // an unsupported entity type, which returns true; with an empty
                        // IgnoreSubscriptionForCaseType nothing is ignored.
                        if (!string.IsNullOrEmpty(Settings.IgnoreSubscriptionForCaseType) && CommonUtility.IsCaseTypeToBeIgnored(modifiedCase.CaseType, Settings.IgnoreSubscriptionForCaseType))
                        {
                            Logger.DebugFormat("Event is ignored, Case.CaseType : {0} is in IgnoreList for CaseId: {1}", modifiedCase.CaseType.Identifier, modifiedCase.Identifier);
                            return false;
                        }
                        ProcessParentEvent(itemEventData);
                    }
                    else if (Settings.SubscribeWhenLinkedToDocument && itemEventData.Entity is CaseDocument)
                    {
                        var document = itemEventData.Entity as CaseDocument;
                        // The ignore check reads document.Case.CaseType, so a document without a
                        // case throws here and the event ends as false through the catch block.
                        if (!string.IsNullOrEmpty(Settings.IgnoreSubscriptionForCaseType) && CommonUtility.IsCaseTypeToBeIgnored(document.Case.CaseType, Settings.IgnoreSubscriptionForCaseType))
                        {
                            Logger.DebugFormat("Event is ignored, Document.Case.CaseType : {0} is in IgnoreList for DocumentId: {1}", document.Case.CaseType.Identifier, document.Identifier);
                            return false;
                        }
                        ProcessParentEvent(itemEventData);
                    }
                    else
                    {
                        Logger.Debug("Event is ignored, as entity type is not supported.");
                    }

                    // True means the event was accepted, including event types that the handlers
                    // below only log and ignore.
                    returnValue = true;
                }

                Logger.Debug("HandleEvent: End");
            }
            catch (Exception ex)
            {
                // Only the message is logged as an error; the full exception with its stack trace
                // goes to debug level.
                Logger.Error(ex.Message);
                Logger.Debug(ex);
            }
            Logger.DebugFormat("Returning={0} ", returnValue);
            return returnValue;
        }

        /// <inheritdoc />
        public ConnectCredentials ReturnCredentials()
        {
            Logger.Debug("ReturnCredentials: Starts");
            Settings.Load();
            // The password starts as null and is filled in only when SetAuthenticationParameter
            // returns false for the configured client secret.
            var result = new ConnectCredentials()
            {
                SystemIdentifier = Settings.ConnectSystemIdentifier,
                Password = null
            };

            if (!DornenoAuthentication.SetAuthenticationParameter(Settings.ConnectClientSecret, true))
            {
                result.Password = Settings.ConnectPassword;
            }
            Logger.Debug("ReturnCredentials: End");
            return result;
        }

        /// <inheritdoc />
        public SubscriptionResponse PersonSubscriptionUpdate(PersonSubscriptionRequest personSubscriptionUpdateRequest)
        {
            try
            {
                if (personSubscriptionUpdateRequest == null)
                {
                    throw new Exception("PersonSubscriptionRequest is Empty.");
                }

                // Any correlation id the caller supplied is replaced by a new GUID, and DoReply is
                // forced on so that a reply comes back under that id.
                personSubscriptionUpdateRequest.CorrelationId = Guid.NewGuid().ToString();
                personSubscriptionUpdateRequest.DoReply = true;
                Logger.DebugFormat("PersonSubscriptionUpdate request received for {0}", personSubscriptionUpdateRequest.Identifier);

                Messaging.ServiceBus.Send(personSubscriptionUpdateRequest).GetAwaiter().GetResult();

                // Blocks the WCF call until a reply with this correlation id arrives; a null
                // result is treated as a timeout.
                var response = ResponseHandler.WaitForResponse<SubscriptionResponse>(personSubscriptionUpdateRequest.CorrelationId);

                if (response == null)
                {
                    throw new TimeoutException("No response received within specified time period.");
                }

                return response as SubscriptionResponse;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // A null request has no correlation id to reply with, so it ends in an
                // ArgumentNullException being thrown to the caller; every other failure becomes a
                // SubscriptionResponse with IsProcessed false and the exception message.
                if (personSubscriptionUpdateRequest == null || string.IsNullOrWhiteSpace(personSubscriptionUpdateRequest.CorrelationId))
                {
                    throw new ArgumentNullException("personSubscriptionUpdateRequest.Id is mandatory.");
                }
                var response = new SubscriptionResponse
                {
                    CorrelationId = personSubscriptionUpdateRequest.CorrelationId,
                    IsProcessed = false,
                    ErrorMessage = ex.Message
                };

                return response;
            }
        }

        /// <inheritdoc />
        public SubscriptionResponse CompanySubscriptionUpdate(CompanySubscriptionRequest companySubscriptionupdateRequest)
        {
            try
            {
                if (companySubscriptionupdateRequest == null)
                {
                    throw new Exception("CompanySubscriptionRequest is Empty.");
                }

                companySubscriptionupdateRequest.CorrelationId = Guid.NewGuid().ToString();
                companySubscriptionupdateRequest.DoReply = true;
                Logger.DebugFormat("CompanySubscriptionRequest request received for {0}", companySubscriptionupdateRequest.Identifier);

                Messaging.ServiceBus.Send(companySubscriptionupdateRequest).GetAwaiter().GetResult();

                var response = ResponseHandler.WaitForResponse<SubscriptionResponse>(companySubscriptionupdateRequest.CorrelationId);

                if (response == null)
                {
                    throw new TimeoutException("No response received within specified time period.");
                }

                return response as SubscriptionResponse;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                if (companySubscriptionupdateRequest == null || string.IsNullOrWhiteSpace(companySubscriptionupdateRequest.CorrelationId))
                {
                    throw new ArgumentNullException("companySubscriptionupdateRequest.Id is mandatory.");
                }
                var response = new SubscriptionResponse
                {
                    CorrelationId = companySubscriptionupdateRequest.CorrelationId,
                    IsProcessed = false,
                    ErrorMessage = ex.Message
                };

                return response;
            }
        }

        /// <summary>
        /// Handles Case and CaseDocument events: UPDATE may send a linked-address subscription
        /// change, LINK and UNLINK go on to ProcessLinkUnlinkEvent, and any other event type is
        /// logged and ignored.
        /// </summary>
        private void ProcessParentEvent(ItemEventData itemEventData)
        {
            Entity cas = itemEventData.Entity as Entity;
            // The runtime type name, such as "Case" or "CaseDocument", is sent as
            // ParentEntityType, so the receiver can tell which kind of parent the identifier
            // belongs to.
            string parentEntityType = itemEventData.Entity.GetType().Name;
            UpdateSubscriptionRequest request = null;
            if (itemEventData.EventType.Equals("UPDATE", StringComparison.InvariantCultureIgnoreCase))
            {
                //get Old entity.
                var oldCase = itemEventData.OldEntity as Entity;
                if (oldCase != null)
                    Logger.DebugFormat("OldEntity DateCreated='{0}'", oldCase.DateCreated);
                Logger.DebugFormat("NewEntity DateCreated='{0}'", cas.DateCreated);
                // Log message if event change is Unprocessed to Processed and vice-versa.
                if (oldCase == null || oldCase.IsProcessed != cas.IsProcessed || oldCase.DateCreated != cas.DateCreated)
                {
                    Logger.DebugFormat("For {0} [ID={1}] IsProcessed status is changed to '{2}'.", parentEntityType, cas.Identifier, cas.IsProcessed);
                    // Subscribe is the inverse of IsProcessed: a parent going from unprocessed to
                    // processed sends Subscribe = false, and one going back sends Subscribe =
                    // true.
                    var LinkedAddressRequest = new LinkedAddressSubscriptionRequest()
                    {
                        CorrelationId = Guid.NewGuid().ToString(),
                        ParentEntityType = parentEntityType,
                        Identifier = cas.Identifier,
                        Subscribe = !cas.IsProcessed
                    };
                    request = LinkedAddressRequest;

                    Logger.DebugFormat("Sending {0} message For Citizen/Comapany linked to {1} [ID={2}]...", request.Subscribe ? "Subscription" : "UnSubscription", parentEntityType, request.Identifier);
                    // The current distributed tracing data travels with the message, so the bus
                    // consumer's work can be linked to the trace of this event.
                    request.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                    Messaging.ServiceBus.Send(request).GetAwaiter().GetResult();
                }
                else
                {
                    Logger.DebugFormat("Event is ignored, Case.IsProcessed property is not modified.");
                }
            }
            else if (itemEventData.EventType.Equals(EVENT_UNLINK, StringComparison.InvariantCultureIgnoreCase) ||
                     itemEventData.EventType.Equals(EVENT_LINK, StringComparison.InvariantCultureIgnoreCase))
            {
                // A DateCreated of DateTime.MinValue, the default for an unset date, makes LINK
                // and UNLINK events for this parent be ignored.
                if (cas.DateCreated == DateTime.MinValue)
                {
                    Logger.DebugFormat("{0} Event is ignored, Case.DateCreated is not valid.", itemEventData.EventType);
                    return;
                }
                ProcessLinkUnlinkEvent(itemEventData);
            }
            else
            {
                Logger.DebugFormat("Event is ignored, as event type '{0}' is not handled for '{1}'.", itemEventData.EventType, parentEntityType);
            }
        }

        /// <summary>
        /// Only FINALUNLINK is acted on for citizens; it sends a DeletePersonRequest under a new
        /// correlation id and does not wait for a reply.
        /// </summary>
        private void ProcessCitizenEvent(ItemEventData itemEventData)
        {
            if (itemEventData.EventType.Equals(EVENT_FINALUNLINK, StringComparison.InvariantCultureIgnoreCase))
            {
                var citizen = new DeletePersonRequest()
                {
                    CorrelationId = Guid.NewGuid().ToString(),
                    Identifier = itemEventData.Entity.Identifier
                };

                Logger.DebugFormat("Sending 'Delete' message For citizen [ID={0}]...", itemEventData.Entity.Identifier);
                citizen.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                Messaging.ServiceBus.Send(citizen).GetAwaiter().GetResult();
            }
            else
            {
                Logger.DebugFormat("Event is ignored, as event type '{0}' is not supported for citizen.", itemEventData.EventType);
            }

            return;
        }

        /// <summary>
        /// Company FINALUNLINK events are handled like citizen ones, with a DeleteCompanyRequest
        /// that is sent without waiting for a reply.
        /// </summary>
        private void ProcessCompanyEvent(ItemEventData itemEventData)
        {
            if (itemEventData.EventType.Equals(EVENT_FINALUNLINK, StringComparison.InvariantCultureIgnoreCase))
            {
                var company = new DeleteCompanyRequest()
                {
                    CorrelationId = Guid.NewGuid().ToString(),
                    Identifier = itemEventData.Entity.Identifier
                };

                Logger.DebugFormat("Sending 'Delete' message For company [ID={0}]...", itemEventData.Entity.Identifier);
                company.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                Messaging.ServiceBus.Send(company).GetAwaiter().GetResult();
            }
            else
            {
                Logger.DebugFormat("Event is ignored, as event type '{0}' is not supported for company.", itemEventData.EventType);
            }
        }

        /// <summary>
        /// Looks for a linked Citizen first and then a linked Company, and sends at most one
        /// subscription message per event.
        /// </summary>
        private void ProcessLinkUnlinkEvent(ItemEventData itemEventData)
        {
            Logger.DebugFormat("Retrieving linked entity from the event data...");
            UpdateSubscriptionRequest request = null;
            // The event data is passed as LinkUnlinkItemEventData; if it is of another type, the
            // cast gives null.
            Citizen linkedCitizen = GetLinkUnlinkedEntity<Citizen>(itemEventData as LinkUnlinkItemEventData);
            if (linkedCitizen != null)
            {
                var subscriptionRequest = new PersonSubscriptionRequest()
                {
                    CorrelationId = Guid.NewGuid().ToString(),
                    Identifier = linkedCitizen.Identifier,
                    Subscribe = itemEventData.EventType.Equals(EVENT_LINK, StringComparison.InvariantCultureIgnoreCase),
                };
                request = subscriptionRequest;

                Logger.DebugFormat("Sending {0} message For Citizen [ID={1}]...", request.Subscribe ? "Subscription" : "UnSubscription", request.Identifier);
                request.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                Messaging.ServiceBus.Send(request).GetAwaiter().GetResult();

                // Returning here means a company lookup is never done when a citizen was found.
                return;
            }

            var linkedCompany = GetLinkUnlinkedEntity<Company>(itemEventData as LinkUnlinkItemEventData);
            if (linkedCompany != null)
            {
                var subscriptionRequest = new CompanySubscriptionRequest()
                {
                    CorrelationId = Guid.NewGuid().ToString(),
                    Identifier = linkedCompany.Identifier,
                    Subscribe = itemEventData.EventType.Equals(EVENT_LINK, StringComparison.InvariantCultureIgnoreCase),
                };
                request = subscriptionRequest;

                Logger.DebugFormat("Sending {0} message For Company [ID={1}]...", request.Subscribe ? "Subscription" : "UnSubscription", request.Identifier);
                request.DistributedTracingData = Agent.GetCurrentDistributedTracingData();
                Messaging.ServiceBus.Send(request).GetAwaiter().GetResult();

                return;
            }
            else
            {
                Logger.DebugFormat("Event is ignored, as linked entity is not Company/Citizen.");
            }
        }
        #endregion
    }
}
