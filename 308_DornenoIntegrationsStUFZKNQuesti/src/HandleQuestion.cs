/*
 * Rebus handler for three question messages: case queries (ZAKLV01), document queries (EDCLV01)
 * and case-decision queries (BSLLV01). Each handler opens an APM transaction from the request's
 * tracing data, sets the thread context, validates the request, hands it to a request processor
 * and replies on the bus, blocking until the reply is sent. Any exception in these steps is logged
 * and passed with the correlation id to an ExceptionProcessor in place of a normal reply. Document
 * queries also pass through a duplicate check that uses a cache entry keyed by the requested
 * identifier and the sending user.
 */
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.StUFValidator;
using DI.StUFZKN.Handler.Common;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Models;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.Apm;

namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    /// <summary>
    /// Handler message class for StUF request
    /// </summary>
    public class HandleQuestion : IHandleMessages<ZAKLV01Request>, IHandleMessages<EDCLV01Request>, IHandleMessages<BSLLV01Request>
    {
        /// <summary>
        /// Log4Net
        /// </summary>
        private readonly ILog logger = LogManager.GetLogger(typeof(HandleQuestion));

        /// <summary>
        /// Configuration setting manager     
        /// </summary>
        private IConfigurationSettingManager configurationSettingManager;

        /// <summary>
        /// Gets or sets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus { get; set; }

        /// <summary>
        /// Only the bus comes through the constructor, and the configuration manager is resolved
        /// lazily by its property.
        /// </summary>
        public HandleQuestion(IBus bus)
        {
            Bus = bus;
        }

        /// <summary>
        /// Gets the Configuration Setting Manager
        /// </summary>        
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            // On first read the manager falls back to the bootstrapper's static instance, unless a
            // value was set earlier through the setter.
            get { return configurationSettingManager ?? (configurationSettingManager = Configuration.BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }

        private CaseDecisionQueryRequestProcessor CaseDecisionQueryRequestProcessor
        {
            get
            {
                // Every read builds a new processor, so each case-decision or BSLLV01 request gets
                // a fresh one.
                return new CaseDecisionQueryRequestProcessor(ConfigurationSettingManager);
            }
        }

        /// <summary>
        ///To Handle ZAKLV01Request 
        /// </summary>
        /// <param name="zaklv01Request">The zaklv01 request.</param>
        public async Task Handle(ZAKLV01Request zaklv01Request)
        {
            using (new Transaction("HandleNotification", "zakLv01", zaklv01Request.DistributedTracingData))
            {
                try
                {
                    CommonUtility.SetThreadContext(zaklv01Request);
                    logger.DebugFormat("Handle ZAKLV01Request received [{0}] : Starts", zaklv01Request.CorrelationId);
                    ZAKLV01RequestValidator zaklv01Validator = new(zaklv01Request) { ConfigurationSettingManager = ConfigurationSettingManager };
                    // Any exception thrown here reaches the catch below, so an invalid request is
                    // reported through SendException rather than answered.
                    zaklv01Validator.ValidateRequest();
                    logger.Debug("Validation done");

                    // Only the CaseDecision scope goes to the decision processor, and every other
                    // scope is handled as a plain case query.
                    if (zaklv01Request.queryScope == Messages.QueryScope.CaseDecision)
                    {
                        HandleCaseDecisionQuery(zaklv01Request);
                    }
                    else
                    {
                        HandleCaseQuery(zaklv01Request);
                    }
                    logger.Debug("Handle ZAKLV01Request : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    // Awaiting inside the using block keeps the transaction open until the error
                    // has been handed on.
                    await SendException(exception, zaklv01Request.CorrelationId);
                }
            }
        }

        /// <summary>
        /// To Handle EDCLV01Request
        /// </summary>
        /// <param name="edclv01Request">The edclv01 request.</param>
        public async Task Handle(EDCLV01Request edclv01Request)
        {
            using (new Transaction("HandleNotification", "edcLv01", edclv01Request.DistributedTracingData))
            {
                string cacheKey = "DOCQUERYREQUEST_";
                string clientKey = string.Empty;
                try
                {
                    CommonUtility.SetThreadContext(edclv01Request);
                    logger.DebugFormat("Handle EDCLV01Request received [{0}] : Starts", edclv01Request.CorrelationId);
                    EDCLV01RequestValidator edcvLv01RequestValidator = new(edclv01Request) { ConfigurationSettingManager = ConfigurationSettingManager };
                    edcvLv01RequestValidator.ValidateRequest();
                    // The key is built only after validation, by plain concatenation with no
                    // separator, e.g. identifier "123" from user "u1" gives
                    // "DOCQUERYREQUEST_123u1".
                    clientKey = cacheKey + edclv01Request.gelijk.identificatie.Value + edclv01Request.stuurgegevens.zender.gebruiker;
                    // The duplicate check runs before the processor, so a repeated request is
                    // rejected before the repository is queried.
                    ValidateRedundantRequest(edclv01Request, clientKey);
                    DocumentQueryRequestProcessor documentQueryRequestProcessor = new(ConfigurationSettingManager);
                    EDCLA01Response edclA01Response = documentQueryRequestProcessor.Process(edclv01Request);
                    // Blocking on the reply means a send failure also lands in the catch and
                    // clears the cache entry.
                    Bus.Reply(edclA01Response).GetAwaiter().GetResult();
                    logger.Debug("Handle EDCLV01Request : Ends");

                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    // The cache entry is removed on any failure except the duplicate rejection
                    // itself, so a failed request can be retried at once, while a rejected
                    // duplicate leaves the first request's entry in place. After a successful
                    // reply the entry stays until it expires.
                    if (!(exception is StUFZKNBusinessException businessException) || businessException.ExceptionId != "DRE100001")
                        CacheManager.Delete(clientKey);
                    await SendException(exception, correlationId: edclv01Request.CorrelationId);
                }
            }
        }

        private static void ValidateRedundantRequest(EDCLV01Request edclv01Request, string cacheKey)
        {
            // A missing variable converts to false, so the check is off unless the value parses as
            // true, and text other than true or false makes Convert.ToBoolean throw a
            // FormatException.
            bool checkDuplicateQuery = Convert.ToBoolean(EnvironmentVariable.Get("StUF_CheckDuplicateQuery"));
            if (checkDuplicateQuery)
            {
                // The window is read in seconds, and a missing variable converts to 0.
                int duplicateRequestCacheExpirationTime = Convert.ToInt32(EnvironmentVariable.Get("StUF_DuplicateRequestCacheExpirationTimeInSeconds"));
                var existingClient = CacheManager.Get<string>(cacheKey);
                // An existing entry means the same identifier and user were seen within the
                // window. The message is then marked Logged, its log details get an empty document
                // number, and a business exception carrying the DRE100001 id and the identifier is
                // thrown.
                if (existingClient != null)
                {
                    StUFZKNMessageLogger.UpdateMessageStatus(edclv01Request.CorrelationId, MessageStatus.Logged, false);
                    StUFZKNMessageLogger.UpdateMessageLogDetails(edclv01Request.CorrelationId, "", edclv01Request.gelijk.identificatie.Value);
                    throw new StUFZKNBusinessException(StUFZKNException.DuplicateDocumentRequest.DRE100001.ToString(), edclv01Request.gelijk.identificatie.Value);
                }
                // The entry is written only when none exists, e.g. a setting of 30 stores the
                // identifier with a 30-second sliding expiration.
                CacheManager.SetWithSlidingExpiration(cacheKey, edclv01Request.gelijk.identificatie.Value, new TimeSpan(0, 0, duplicateRequestCacheExpirationTime));
            }
        }

        /// <summary>
        /// To Handle BSLLV01Request
        /// </summary>
        /// <param name="bslLV01Request">The BSLLV01Request.</param>
        public async Task Handle(BSLLV01Request bslLV01Request)
        {
            using (new Transaction("HandleNotification", "bslLv01", bslLV01Request.DistributedTracingData))
            {
                try
                {
                    CommonUtility.SetThreadContext(bslLV01Request);
                    logger.DebugFormat("Handle BSLLV01Request received [{0}] : Starts", bslLV01Request.CorrelationId);
                    BSLLV01RequestValidator bslLv01RequestValidator = new(bslLV01Request) { ConfigurationSettingManager = ConfigurationSettingManager };
                    bslLv01RequestValidator.ValidateRequest();
                    logger.Debug("Validation done");

                    // Decision queries skip the duplicate check that document queries go through.
                    var bslLa01Response = CaseDecisionQueryRequestProcessor.Process(bslLV01Request);
                    Bus.Reply(bslLa01Response).GetAwaiter().GetResult();
                    logger.Debug("Handle BSLLV01Request : Ends");

                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    await SendException(exception, bslLV01Request.CorrelationId);
                }
            }
        }

        /// <summary>
        /// Uses a fresh processor from the CaseDecisionQueryRequestProcessor property, and the
        /// blocking reply sends any failure to the caller's catch.
        /// </summary>
        private void HandleCaseDecisionQuery(ZAKLV01Request zaklv01Request)
        {
            var zaklA01Response = CaseDecisionQueryRequestProcessor.Process(zaklv01Request);
            Bus.Reply(zaklA01Response).GetAwaiter().GetResult();
        }

        private void HandleCaseQuery(ZAKLV01Request zaklv01Request)
        {
            // Case queries build their own processor with the same configuration manager.
            CaseQueryRequestProcessor caseQueryRequestProcessor = new(ConfigurationSettingManager);
            var zakla01Response = caseQueryRequestProcessor.Process(zaklv01Request);
            Bus.Reply(zakla01Response).GetAwaiter().GetResult();
        }
        /// <summary>
        /// Used to handle exception occured while processing StUF request
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="correlationId">The correlation identifier.</param>
        /// <returns></returns>
        private async Task SendException(Exception exception, string correlationId)
        {
            // A new ExceptionProcessor is created for each failure and is given the bus so that it
            // can send its own message for the correlation id.
            ExceptionProcessor exceptionProcessor = new(ConfigurationSettingManager, Bus);
            await exceptionProcessor.HandleException(exception, correlationId);
        }
    }
}
