/*
 * Receives StUF-ZKN case, document, decision and confirmation messages from a Rebus bus and passes
 * each one to a processing object. Each handler opens an APM Transaction and sets the logging
 * thread context. Some handlers then validate the request. Each then runs a Process* object that
 * shares the lazily created DbUtility and ConfigurationSettingManager. Request-reply handlers
 * answer with Bus.Reply. The ...01, decision, unlink and confirmation handlers write a
 * MessageStatus to the message log, and the case and document ...01 handlers also push a Bv01 or
 * Fo01 confirmation through JOINSamenSoapClient when CMDRequest is set. Failures are logged and,
 * except for incoming Bv01/Fo01 confirmations, sent back through ExceptionProcessor. Check-out
 * stores a record keyed by document identifier, vendor id and check-out id, and check-in and
 * cancel remove that record.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System.Linq;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.Common;
using Ninject;
using DI.StUFZKN.Handler.Common;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using Dorneno.Integrations.StUFZKN.StUFValidator;
using Dorneno.Integrations.Base.Dtos;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Integrations.StUF.ZDS;
using Dorneno.Integrations.Apm;
using System.Collections.Generic;
using Dorneno.Integrations.Models;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using log4net.Util;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    /// <summary>
    /// One Handle overload exists per message type, and Rebus chooses the overload from the
    /// message's type. The overloads share no per-message state; they share only the collaborators
    /// held in the fields below.
    /// </summary>
    public class HandleNotification :
        IHandleMessages<ZAKLK02Request>,
        IHandleMessages<ZAKLK01Request>,
        IHandleMessages<EDCLK02Request>,
        IHandleMessages<EDCLK01Request>,
        IHandleMessages<EDCCheckOutRequest>,
        IHandleMessages<EDCCheckInRequest>,
        IHandleMessages<EDCCancelCheckOutRequest>,
        IHandleMessages<CreateBesluitBSLRequest>,
        IHandleMessages<UpdateBesluitBSLRequest>,
        IHandleMessages<EDCUnlinkRequest>,
        IHandleMessages<Bv01Request>,
        IHandleMessages<Fo01Request>
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(HandleNotification));
        /// <summary>
        /// Backing fields for the lazily created collaborators. A setter call made before the first
        /// get replaces the default, and the getter then returns that instance.
        /// </summary>
        private IDBUtility dbUtility;
        private IConfigurationSettingManager configurationSettingManager;
        private JOINSamenSoapService joinSamenSoapClient;

        /// <summary>
        /// The bus is used for Bus.Reply, which in Rebus answers the sender of the message
        /// currently being handled, and it is also passed to ExceptionProcessor for error replies.
        /// </summary>
        public HandleNotification(IBus bus)
        {
            Bus = bus;
        }

        public IBus Bus { get; set; }

        public IDBUtility DbUtility
        {
            get
            {
              // The DBUtility is built from SQLDBFactory.GetInstance() on the first get and cached
              // after that, so every Process* object created by this instance works against the
              // same utility.
              return dbUtility ?? 
                (dbUtility = new DBUtility(SQLDBFactory.GetInstance()));
            }

            set
            {
                dbUtility = value;
            }
        }

        internal IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // Falls back to the static BootStraper.configurationSettingManager on the first
                // get and caches it, so a later change to that static field is not seen by this
                // instance.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }

            set
            {
                configurationSettingManager = value;
            }
        }

        public JOINSamenSoapService JOINSamenSoapClient
        {
            get
            {
                // Created on first use with the vendor returned by
                // CommonUtility.GetCMDVendor(null). Only the two SendResponseToCMD overloads touch
                // it, so messages that do not need a CMD confirmation never build the SOAP client.
                return joinSamenSoapClient ??
                     (joinSamenSoapClient = new JOINSamenSoapService(CommonUtility.GetCMDVendor(null)));
            }

            set
            {
                joinSamenSoapClient = value;
            }
        }

        /// <summary>
        /// Synchronous case request: validates, converts the customers, processes the case, records
        /// the process status and replies with identifier and number. Every failure goes to
        /// SendException, including validation errors and the empty-result exception from
        /// SendZakLk02Response. No MessageStatus is written here.
        /// </summary>
        public async Task Handle(ZAKLK02Request zaklk02Request)
        {
            // The catch sits inside the using block, so the Transaction is disposed only after the
            // error reply has been sent and still covers that work.
            using (new Transaction("HandleNotification", "zakLk02", zaklk02Request.DistributedTracingData))
            {
                try
                {
                    // Runs first so that the correlation data is on the thread context for every
                    // log line that follows, including the ones written in catch.
                    CommonUtility.SetThreadContext(zaklk02Request);
                    logger.DebugFormat("Handle ZAKLK02Request [{0}] : Starts", zaklk02Request.CorrelationId);
                    var requestValidator = new ZAKLK02RequestValidator(zaklk02Request);
                    // The validator reads configuration, so the manager must be set before
                    // ValidateRequest. A failed validation throws, and nothing below it runs.
                    requestValidator.ConfigurationSettingManager = ConfigurationSettingManager;
                    requestValidator.ValidateRequest();
                    var processCaseRequest = new ProcessCaseRequest();
                    processCaseRequest.ConfigurationSettingManager = ConfigurationSettingManager;
                    processCaseRequest.DbUtility = DbUtility;

                    var customers = ConverterFactory.CustomerConverter.ConvertFrom(zaklk02Request.@object);

                    // The customers converted from the request's object list are passed in with
                    // the request, so the case processing can link them to the case.
                    var cases = processCaseRequest.ProcessCaseRequestSynch(zaklk02Request, customers);
                    // UpdateCaseProcessStatus catches and logs its own errors, so a failed status
                    // write still lets the reply below go out.
                    UpdateCaseProcessStatus(cases, zaklk02Request);
                    await SendZakLk02Response(zaklk02Request.CorrelationId, cases);

                    logger.Debug("Handle ZAKLK02Request : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    await SendException(exception, zaklk02Request.CorrelationId);
                }
            }
        }

        /// <summary>
        /// One-way case request: no success reply is sent. Instead the outcome becomes a
        /// MessageStatus in the message log. When CMDRequest is set, the outcome is also confirmed
        /// to CMD.
        /// </summary>
        public async Task Handle(ZAKLK01Request zaklk01Request)
        {
            using (new Transaction("HandleNotification", "zakLk01", zaklk01Request.DistributedTracingData))
            {
                // Declared outside the try so that SendResponseToCMD still receives a value when
                // processing throws. In that case it stays null.
                List<CaseDto> cases = null;
                MessageStatus status;
                try
                {
                    CommonUtility.SetThreadContext(zaklk01Request);
                    logger.DebugFormat("Handle ZAKLK01Request [{0}] : Starts", zaklk01Request.CorrelationId);
                    var processCaseRequest = new ProcessCaseRequest();
                    processCaseRequest.DbUtility = DbUtility;
                    processCaseRequest.ConfigurationSettingManager = ConfigurationSettingManager;

                    var customers = ConverterFactory.CustomerConverter.ConvertFrom(zaklk01Request.@object);
                    cases = processCaseRequest.ProcessCaseRequestAsync(zaklk01Request, customers);
                    // Success requires at least one case. A null result or an empty list gives
                    // Failed without an exception, for example a count of 0 gives Failed and a
                    // count of 1 gives Success.
                    status = cases != null && cases.Count > 0 ? MessageStatus.Success : MessageStatus.Failed; 
                    // CMDRequest is passed as isCMDVendor, so CMD-originated cases are recorded
                    // under the fixed system id instead of a vendor looked up from the sender.
                    UpdateCaseProcessStatus(cases, zaklk01Request, zaklk01Request.CMDRequest);
                    logger.Debug("Handle ZAKLK01Request : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    // A business-rule failure becomes BrFailed and any other exception becomes
                    // Failed. The choice decides which confirmation SendResponseToCMD sends later.
                    status = GetMessageStatusByExceptionType(exception);
                    if (zaklk01Request.CMDRequest)
                    {
                        // CMD-originated failures are also written to the separate named
                        // EventLogger, in addition to the class logger.
                        eventLogger.Error(exception.Message);
                    }
                    await SendException(exception, zaklk01Request.CorrelationId);
                }

                // Runs after both paths, and each path assigns status first. The final argument is
                // false here and true in the document handler.
                StUFZKNMessageLogger.UpdateMessageStatus(zaklk01Request.CorrelationId, status, false);
                // Sent after the status is stored. On the exception path cases is still null, and
                // status is BrFailed or Failed.
                if (zaklk01Request.CMDRequest)
                {
                    SendResponseToCMD(zaklk01Request, status, cases);
                }
            }
        }

        /// <summary>
        /// Document counterpart of the synchronous case request: it validates, processes, records
        /// the document process status and replies with identifier, number and barcode. Failures go
        /// only to SendException.
        /// </summary>
        public async Task Handle(EDCLK02Request edclk02Request)
        {
            using (new Transaction("HandleNotification", "edcLk02", edclk02Request.DistributedTracingData))
            {
                try
                {
                    CommonUtility.SetThreadContext(edclk02Request);
                    logger.DebugFormat("Handle EDCLK02Request [{0}] : Starts", edclk02Request.CorrelationId);

                    // Step 1: Validate edclk02Request
                    var requestValidator = new EDCLK02RequestValidator(edclk02Request);
                    requestValidator.ConfigurationSettingManager = ConfigurationSettingManager;
                    requestValidator.ValidateRequest();

                    // Step 2: Process Document Address
                    var documentRequest = new ProcessDocumentRequest()
                    {
                        DbUtility = DbUtility,
                        ConfigurationSettingManager = ConfigurationSettingManager
                    };

                    // The first document of the result drives both the status record and the
                    // reply. An empty result makes SendEdclk02Response throw, which ends here in
                    // catch.
                    var documents = documentRequest.ProcessDocumentRequestSync(edclk02Request);
                    UpdateDocumentProcessStatus(documents, edclk02Request);
                    await SendEdclk02Response(edclk02Request.CorrelationId, documents);
                    
                    logger.Debug("Handle EDCLK02Request : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    await SendException(exception, edclk02Request.CorrelationId);
                }
            }
        }

        /// <summary>
        /// One-way document request. It mirrors the ZAKLK01 handler, with documents in place of
        /// cases, and adds the CMD confirmation when CMDRequest is set.
        /// </summary>
        public async Task Handle(EDCLK01Request edclk01Request)
        {
            using (new Transaction("HandleNotification", "edcLk01", edclk01Request.DistributedTracingData))
            {
                List<DocumentDto> documents = null;
                MessageStatus status;
                try
                {
                    CommonUtility.SetThreadContext(edclk01Request);
                    logger.DebugFormat("Handle EDCLK01Request [{0}] : Starts", edclk01Request.CorrelationId);

                    var documentRequest = new ProcessDocumentRequest();
                    documentRequest.ConfigurationSettingManager = ConfigurationSettingManager;
                    documentRequest.DbUtility = DbUtility;
                    documents = documentRequest.ProcessDocumentRequestAsync(edclk01Request);
                    // Same rule as for cases: a null or empty document list counts as Failed.
                    status = documents != null && documents.Count > 0 ? MessageStatus.Success : MessageStatus.Failed;    
                    UpdateDocumentProcessStatus(documents, edclk01Request, edclk01Request.CMDRequest);
                    logger.Debug("Handle EDCLK01Request : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    status = GetMessageStatusByExceptionType(exception);
                    if (edclk01Request.CMDRequest)
                    {
                         eventLogger.Error(exception.Message);
                    }
                    await SendException(exception, edclk01Request.CorrelationId);
                }

                // Unlike the case and decision handlers, this handler passes true as the final
                // argument.
                StUFZKNMessageLogger.UpdateMessageStatus(edclk01Request.CorrelationId, status, true);
                if (edclk01Request.CMDRequest)
                {
                    SendResponseToCMD(edclk01Request, status, documents);
                }
            }
        }

        /// <summary>
        /// Decision create request: there is no validation and no reply on success. The outcome is
        /// written only as a MessageStatus, and failures also go to SendException.
        /// </summary>
        public async Task Handle(CreateBesluitBSLRequest bslDi01Request)
        {
            using (new Transaction("HandleNotification", "bslDi01", bslDi01Request.DistributedTracingData))
            {
                MessageStatus status;
                try
                {
                    CommonUtility.SetThreadContext(bslDi01Request);
                    logger.DebugFormat("Handle CreateBesluitBSLRequest [{0}] : Starts", bslDi01Request.CorrelationId);
                    var processCaseDecisionRequest = new ProcessCaseDecisionRequest();
                    // Only the configuration manager is assigned to this processor; the DbUtility
                    // is not passed on.
                    processCaseDecisionRequest.ConfigurationSettingManager = ConfigurationSettingManager;

                    var caseDecisions = processCaseDecisionRequest.ProcessCaseDecisionRequestAsync(bslDi01Request);

                    // At least one returned decision is needed for Success. A null or empty result
                    // gives Failed.
                    status = caseDecisions != null && caseDecisions.Count > 0 ? MessageStatus.Success : MessageStatus.Failed;
                    logger.Debug("Handle CreateBesluitBSLRequest : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    status = GetMessageStatusByExceptionType(exception);
                    await SendException(exception, bslDi01Request.CorrelationId);
                }
                StUFZKNMessageLogger.UpdateMessageStatus(bslDi01Request.CorrelationId, status, false);
            }
        }

        /// <summary>
        /// Decision update request. It follows the same flow and status rules as the create handler
        /// and differs only in the message type it passes to the processor.
        /// </summary>
        public async Task Handle(UpdateBesluitBSLRequest bslLk01Request)
        {
            using (new Transaction("HandleNotification", "bslLk01", bslLk01Request.DistributedTracingData))
            {
                MessageStatus status;
                try
                {
                    CommonUtility.SetThreadContext(bslLk01Request);
                    logger.DebugFormat("Handle UpdateBesluitBSLRequest [{0}] : Starts", bslLk01Request.CorrelationId);

                    var processCaseDecisionRequest = new ProcessCaseDecisionRequest();
                    processCaseDecisionRequest.ConfigurationSettingManager = ConfigurationSettingManager;

                    var caseDecisions = processCaseDecisionRequest.ProcessCaseDecisionRequestAsync(bslLk01Request);
                    status = caseDecisions != null && caseDecisions.Count > 0 ? MessageStatus.Success : MessageStatus.Failed;
                    logger.Debug("Handle UpdateBesluitBSLRequest : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    status = GetMessageStatusByExceptionType(exception);
                    await SendException(exception, bslLk01Request.CorrelationId);
                }

                StUFZKNMessageLogger.UpdateMessageStatus(bslLk01Request.CorrelationId, status, false);
            }
        }

        /// <summary>
        /// Check-out request: validate, run the check-out, then ProcessCheckOutResponse records the
        /// check-out and replies. Any exception along the way, including a missing document,
        /// becomes an error reply.
        /// </summary>
        public async Task Handle(EDCCheckOutRequest edcCheckOutMessage)
        {
            using (new Transaction("HandleNotification", "edcCheckout", edcCheckOutMessage.DistributedTracingData))
            {
                try
                {
                    CommonUtility.SetThreadContext(edcCheckOutMessage);
                    logger.DebugFormat("Handle EDCChekcOutRequest [{0}] : Starts", edcCheckOutMessage.CorrelationId);
                    // Step 1: Validate edcCheckOutMessage
                    var requestValidator = new EDCCheckOutRequestValidator(edcCheckOutMessage);
                    requestValidator.ConfigurationSettingManager = ConfigurationSettingManager;
                    requestValidator.ValidateRequest();

                    // Step 2: ProcessCheckOutRequest
                    var documentCheckOutRequest = new ProcessDocumentCheckOutRequest()
                    {
                        Request = edcCheckOutMessage,
                        ConfigurationSettingManager = ConfigurationSettingManager
                    };
                    // The processor reads the request from its Request property rather than from a
                    // method argument, so it must be assigned in the initializer above.
                    var documents = documentCheckOutRequest.Process();
                    await ProcessCheckOutResponse(documents, edcCheckOutMessage);

                    logger.Debug("Handle EDCChekcOutRequest : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    await SendException(exception, edcCheckOutMessage.CorrelationId);
                }
            }
        }

        /// <summary>
        /// Check-in request. The validator also gets the DbUtility, because it consults the stored
        /// check-out record before processing starts.
        /// </summary>
        public async Task Handle(EDCCheckInRequest edcCheckInMessage)
        {
            using (new Transaction("HandleNotification", "edcCheckIn", edcCheckInMessage.DistributedTracingData))
            {
                try
                {
                    CommonUtility.SetThreadContext(edcCheckInMessage);
                    logger.DebugFormat("Handle EDCCheckInRequest [{0}] : Starts", edcCheckInMessage.CorrelationId);
                    // Step 1: Validate edcCheckInMessage
                    var requestValidator = new EDCCheckInRequestValidator(edcCheckInMessage);
                    requestValidator.ConfigurationSettingManager = ConfigurationSettingManager;
                    requestValidator.DbUtility = DbUtility;
                    requestValidator.ValidateRequest();

                    // Step 2: Process Document
                    var documentCheckInRequest = new ProcessDocumentCheckInRequest()
                    {
                        Request = edcCheckInMessage,
                        ConfigurationSettingManager = ConfigurationSettingManager
                    };
                    var documents = documentCheckInRequest.Process();
                    // Replies only after the check-out record has been removed. A failure while
                    // removing it leads to an error reply instead of a success reply.
                    await ProcessCheckInResponse(documents, edcCheckInMessage);

                    logger.Debug("Handle EDCCheckInRequest : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    await SendException(exception, edcCheckInMessage.CorrelationId);
                }
            }
        }

        /// <summary>
        /// Cancel request. It validates against the stored check-out record, runs the cancel
        /// processing, then removes the record and replies.
        /// </summary>
        public async Task Handle(EDCCancelCheckOutRequest edcCancelCheckOutMessage)
        {
            using (new Transaction("HandleNotification", "edcCancelCheckout", edcCancelCheckOutMessage.DistributedTracingData))
            {
                try
                {
                    CommonUtility.SetThreadContext(edcCancelCheckOutMessage);
                    logger.DebugFormat("Handle EDCCancelCheckOutRequest [{0}] : Starts", edcCancelCheckOutMessage.CorrelationId);

                    var requestValidator = new EDCCancelCheckOutRequestValidator(edcCancelCheckOutMessage);
                    requestValidator.ConfigurationSettingManager = ConfigurationSettingManager;
                    requestValidator.DbUtility = DbUtility;
                    requestValidator.ValidateRequest();

                    var documentCancelCheckOutRequest = new ProcessDocumentCancelCheckOutRequest()
                    {
                        Request = edcCancelCheckOutMessage,
                        ConfigurationSettingManager = ConfigurationSettingManager
                    };
                    var documents = documentCancelCheckOutRequest.Process();
                    await ProcessCancelCheckOutResponse(documents, edcCancelCheckOutMessage);

                    logger.Debug("Handle EDCCancelCheckOutRequest : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    await SendException(exception, edcCancelCheckOutMessage.CorrelationId);
                }
            }
        }

        /// <summary>
        /// Unlink request: processes the unlink, replies with the correlation id and stores a
        /// MessageStatus. Nothing is returned in the reply beyond the correlation id.
        /// </summary>
        public async Task Handle(EDCUnlinkRequest unlinkDocumentRequest)
        {
            using (new Transaction("HandleNotification", "edcUnlink", unlinkDocumentRequest.DistributedTracingData))
            {
                MessageStatus status;
                try
                {
                    CommonUtility.SetThreadContext(unlinkDocumentRequest);
                    logger.DebugFormat("Handle EDCUnlinkRequest [{0}] : Starts", unlinkDocumentRequest.CorrelationId);
                    
                    var documentRequest = new ProcessDocumentRequest()
                    {
                        ConfigurationSettingManager = ConfigurationSettingManager,
                    };

                    documentRequest.ProcessUnlinkDocument(unlinkDocumentRequest);
                    // Set before the reply. If Bus.Reply then throws, catch overwrites this status
                    // with BrFailed or Failed.
                    status = MessageStatus.Success;

                    var response = new EDCUnlinkResponse{CorrelationId = unlinkDocumentRequest.CorrelationId};
                    await Bus.Reply(response);
                    logger.Debug("Handle EDCUnlinkRequest : Ends");
                }
                catch (Exception exception)
                {
                    logger.Error(exception, exception);
                    status = GetMessageStatusByExceptionType(exception);
                    await SendException(exception, unlinkDocumentRequest.CorrelationId);
                }

                StUFZKNMessageLogger.UpdateMessageStatus(unlinkDocumentRequest.CorrelationId, status, false);
            }
        }

        /// <summary>
        /// Incoming confirmation from the other side. The work runs inside Task.Run, and exceptions
        /// are caught inside the lambda, so they never reach Rebus and no error reply is sent. Only
        /// the status and an audit entry are recorded.
        /// </summary>
        public async Task Handle(Bv01Request request)
        {
            using (new Transaction("HandleNotification", "bv01", request.DistributedTracingData))
            {
                await Task.Run(() =>
                {
                    MessageStatus status;

                    try
                    {
                        // Set inside the lambda because the work runs on a thread-pool thread, and
                        // the context must be present on that thread's log lines.
                        CommonUtility.SetThreadContext(request);
                        logger.DebugFormat("Processing Bv01Request..");

                        // Each null-conditional chain yields null when any part of the message is
                        // absent, instead of throwing during extraction.
                        var type = request?.Bv01Bericht?.stuurgegevens?.entiteittype;
                        // The cross reference number names a message this service logged earlier.
                        // Its logged UniqueId2 becomes the identifier that is audited.
                        var externalId = GetExternalId(request?.Bv01Bericht?.stuurgegevens?.crossRefnummer);
                        var customerName = request?.Bv01Bericht?.stuurgegevens?.zender?.applicatie?.ToString();
                        var message = request?.Bv01Bericht?.melding?.FirstOrDefault()?.ToString();

                        logger.DebugFormat("Type:'{0}', Identifier:'{1}',ContractingPartyName:'{2}'", type, externalId, customerName);
                        // Uppercasing makes the match case-insensitive, so "zak" and "ZAK" both
                        // take the case branch. Any other entity type skips auditing but still
                        // ends as Success.
                        if (type.ToUpper() == "ZAK")
                        {
                            ProcessCaseAudit(externalId, message);
                        }
                        else if (type.ToUpper() == "EDC")
                        {
                            ProcessDocumentAudit(externalId, message);
                        }
                        status = MessageStatus.Success;
                    }
                    catch (Exception exception)
                    {
                        logger.Error(exception, exception);
                        status = GetMessageStatusByExceptionType(exception);
                    }

                    // Stored outside the try, so both the success path and the failure path record
                    // their status under the request's correlation id.
                    StUFZKNMessageLogger.UpdateMessageStatus(request.CorrelationId, status, false);
                    logger.DebugFormat("Processing Bv01Request completed.");
                });
            }
        }

        /// <summary>
        /// Fault confirmation. It follows the Bv01 flow step for step, but the audited message text
        /// is the fault description instead of the first melding.
        /// </summary>
        public async Task Handle(Fo01Request request)
        {
            using (new Transaction("HandleNotification", "fo01", request.DistributedTracingData))
            {
                await Task.Run(() =>
                {
                    MessageStatus status;
                    try
                    {
                        CommonUtility.SetThreadContext(request);
                        logger.DebugFormat("Processing Fo01Request..");

                        var type = request?.Fo01Bericht?.stuurgegevens?.entiteittype;
                        var externalId = GetExternalId(request?.Fo01Bericht?.stuurgegevens?.crossRefnummer);
                        var customerName = request?.Fo01Bericht?.stuurgegevens?.zender?.applicatie?.ToString();
                        var message = request?.Fo01Bericht?.body?.omschrijving;

                        logger.DebugFormat("Type:'{0}', Identifier:'{1}',ContractingPartyName:'{2}'", type, externalId, customerName);
                        if (type.ToUpper() == "ZAK")
                        {
                            ProcessCaseAudit(externalId, message);
                        }
                        else if (type.ToUpper() == "EDC")
                        {
                            ProcessDocumentAudit(externalId, message);
                        }
                        status = MessageStatus.Success;
                    }
                    catch (Exception exception)
                    {
                        logger.Error(exception, exception);
                        status = GetMessageStatusByExceptionType(exception);
                    }

                    StUFZKNMessageLogger.UpdateMessageStatus(request.CorrelationId, status, false);
                    logger.DebugFormat("Processing Fo01Request completed.");
                });
            }
        }

        /// <summary>
        /// Only the first document is reported. A null or empty list throws, and the calling
        /// handler turns that into an error reply through SendException.
        /// </summary>
        private async Task SendEdclk02Response(string correlationId, List<DocumentDto> documents)
        {
            logger.Debug("ProcessEdclk02Response:Start");
            var response = new EDCLK02Response();
            response.CorrelationId = correlationId;

            if (documents == null || !documents.Any())
            {
                throw new InvalidOperationException("No document received from Connect handler.");
            }

            var document = documents[0];
            response.Identifier = document.ExternalId;
            response.Number = document.Number;
            response.Barcode = document.Barcode;
            logger.DebugFormat("Document Identifier={0} DocumentNumber={1} Barcode={2}", response.Identifier, response.Number, response.Barcode);
            await Bus.Reply(response);
            logger.Debug("ProcessEdclk02Response:End");
        }

        /// <summary>
        /// The request's sender application selects the vendor. A fresh check-out id is generated,
        /// stored with the document identifier and returned in the reply. Later check-in and cancel
        /// requests send this id back as checkedOutId.
        /// </summary>
        private async Task ProcessCheckOutResponse(List<DocumentDto> documents, EDCCheckOutRequest edcChekcOutRequest)
        {
            logger.Debug("ProcessCheckOutResponse:Start");
            var document = documents?.FirstOrDefault();
            if (document == null)
            {
                throw new InvalidOperationException("No document received from Connect handler..");
            }
            // When the document has no file list, FileList?.Count is null and the file count logs
            // as empty.
            logger.Debug(string.Format("Document(s) count:{0}.  File(s) count:{1}", documents.Count, document.FileList?.Count));

            var response = new EDCCheckOutResponse();
            response.CorrelationId = edcChekcOutRequest.CorrelationId;

            PrepareResponseMessage(document, response);
            // A new GUID per check-out, so two check-outs of the same document by the same vendor
            // get distinct records.
            response.CheckOutId = Guid.NewGuid().ToString();
            var vendor = ConfigurationSettingManager.GetVendorByApplication(edcChekcOutRequest.stuurgegevens.zender.applicatie);
            // The check-out is recorded under the identifier the request named, which the check-in and
            // cancel validators look up and their responses remove.
            var externalId = edcChekcOutRequest.edcLv01.gelijk.identificatie.Value;
            logger.Debug(string.Format("ExternalId:'{0}' SystemId:'{1}' CheckOutId:'{2}'", externalId, vendor?.Id, response.CheckOutId));
            // Stored before replying. If the insert throws, no check-out id reaches the client,
            // and an error reply is sent instead.
            DbUtility.AddDocumentCheckedOut(externalId, vendor.Id, response.CheckOutId);
            
            await Bus.Reply(response);
            logger.Debug("ProcessCheckOutResponse:End");
        }

        /// <summary>
        /// Check-in reply: it removes the stored check-out record for this document and vendor,
        /// then sends an empty response carrying only the correlation id.
        /// </summary>
        private async Task ProcessCheckInResponse(List<DocumentDto> documents, EDCCheckInRequest edcCheckInRequest)
        {
            logger.Debug("ProcessCheckInResponse:Start");
            var document = documents?.FirstOrDefault();
            if (document == null)
            {
                throw new InvalidOperationException("No document received from Connect handler..");
            }
            logger.Debug(string.Format("Document(s) count:{0}.  File(s) count:{1}", documents.Count, document.FileList?.Count));

            var response = new EDCCheckInResponse();
            response.CorrelationId = edcCheckInRequest.CorrelationId;

            var vendor = ConfigurationSettingManager.GetVendorByApplication(edcCheckInRequest.stuurgegevens.zender.applicatie);
            
            // Takes the identifier from the last non-null object element. For [A, B] it is B, and
            // for [A, null] it is A. If every element is null, Last throws
            // InvalidOperationException, which the handler catches.
            var externalId = edcCheckInRequest.edcLk02.@object.Last(x => x != null).identificatie.Value;
            logger.Debug(string.Format("ExternalId:'{0}' SystemId:'{1}' CheckedOutId:'{2}'", externalId, vendor.Id, edcCheckInRequest.parameters?.checkedOutId));
            // Removes the record keyed by the same document identifier, vendor id and checkedOutId
            // that the check-out stored; a missing checkedOutId is passed on as null.
            DbUtility.RemoveDocumentCheckedOut(externalId, vendor.Id, edcCheckInRequest.parameters?.checkedOutId);
            
            await Bus.Reply(response);
            logger.Debug("ProcessCheckInResponse:End");
        }

        /// <summary>
        /// Cancel reply: the same removal as check-in, but the identifier comes from the request's
        /// document element and checkedOutId is read without a null check on parameters.
        /// </summary>
        private async Task ProcessCancelCheckOutResponse(List<DocumentDto> documents, EDCCancelCheckOutRequest edcCancelCheckOutRequest)
        {
            logger.Debug("ProcessCancelCheckOutResponse:Start");
            var document = documents?.FirstOrDefault();
            if (document == null)
            {
                throw new InvalidOperationException("No document received from Connect handler..");
            }

            var response = new EDCCancelCheckOutResponse();
            response.CorrelationId = edcCancelCheckOutRequest.CorrelationId;

            var vendor = ConfigurationSettingManager.GetVendorByApplication(edcCancelCheckOutRequest.stuurgegevens.zender.applicatie);
            var externalId = edcCancelCheckOutRequest.document.identificatie.Value;
            logger.Debug(string.Format("ExternalId:'{0}' SystemId:'{1}' CheckOutId:'{2}'", externalId, vendor?.Id, edcCancelCheckOutRequest.parameters.checkedOutId));
            DbUtility.RemoveDocumentCheckedOut(externalId, vendor.Id, edcCancelCheckOutRequest.parameters.checkedOutId);
            
            await Bus.Reply(response);
            logger.Debug("ProcessCancelCheckOutResponse:End");
        }

        /// <summary>
        /// Builds the check-out answer from the first document and its first file, and sets the
        /// reply's FilePath only when a usable file name is found.
        /// </summary>
        private void PrepareResponseMessage(DocumentDto document, EDCCheckOutResponse response)
        {
            logger.Debug("PrepareResponseMessage:Start");
            var edcLa01 = new AntwoordEDC();
            edcLa01.parameters = new ParametersAntwoordgzdb();
            // indicatorVervolgvraag is assigned true while its Specified companion is set to
            // false.
            edcLa01.parameters.indicatorVervolgvraag = true;
            edcLa01.parameters.indicatorVervolgvraagSpecified = false;
            logger.Debug("Creating response message started");
            if (document != null)
            {
                SetDocumentDetails(edcLa01, document);
                // The file name starts empty and is replaced only when the first file has an
                // external id and GetFileName returns a non-blank name.
                edcLa01.antwoord.@object.inhoud = new BinaireInhoudbasis()
                { bestandsnaam = string.Empty };

                // Only the first file is considered. A missing file list or a null or empty
                // external id leaves the empty file name and no FilePath.
                var fileExternalId = document.FileList?.FirstOrDefault()?.ExternalId;
                if (!string.IsNullOrEmpty(fileExternalId))
                {
                    var file = document.FileList[0];
                    var fileName = GetFileName(file.Name);
                    if (!string.IsNullOrWhiteSpace(fileName))
                    {
                        edcLa01.antwoord.@object.inhoud.bestandsnaam = fileName;
                        response.FilePath = file.FilePath;
                    }
                }
            }
            response.EdcLa01 = edcLa01;
            logger.Debug("PrepareResponseMessage:End");
        }

        /// <summary>
        /// Always replaces antwoord, first with an empty answer and then, for a non-null document,
        /// with the converted object. The converter receives the first file, or null when there is
        /// none.
        /// </summary>
        private void SetDocumentDetails(AntwoordEDC edcLa011, DocumentDto document)
        {
            logger.Debug("SetDocumentDetails:Start");
            //1. EDC Document
            edcLa011.antwoord = new AntwoordEDCAntwoord();

            if (document != null)
            {
                var file = document.FileList?.FirstOrDefault();
                edcLa011.antwoord = new AntwoordEDCAntwoord()
                {
                    @object = ConverterFactory.DocumentConverter(ConfigurationSettingManager).ConvertTo<EDCantwoordgzdb>(document, file)
                };
            }

            logger.Debug("SetDocumentDetails:End");
        }

        /// <summary>
        /// Cuts everything from the first ".DSC" and appends ".pdf". "scan.DSC" becomes "scan.pdf",
        /// and "a.DSC.old" becomes "a.pdf". The match is ordinal, so ".dsc" is left unchanged, and
        /// a null or blank name is returned as given.
        /// </summary>
        private string GetFileName(string fileName)
        {
            string trimmedFileName = fileName;
            if (!string.IsNullOrWhiteSpace(fileName) && fileName.Contains(".DSC"))
            {
                var index = fileName.IndexOf(".DSC", StringComparison.Ordinal);
                trimmedFileName = fileName.Remove(index) + ".pdf";
            }
            return trimmedFileName;
        }

        /// <summary>
        /// Reports the first case's external id and number. A null or empty list throws, and the
        /// ZAKLK02 handler turns that into an error reply.
        /// </summary>
        private async Task SendZakLk02Response(string correlationId, List<CaseDto> cases)
        {
            logger.Debug("ZAKLK02Response received");
            var response = new ZAKLK02Response();
            response.CorrelationId = correlationId;

            if (cases == null || !cases.Any())
            {
                throw new InvalidOperationException("No Case received from Connect handler.");
            }

            var caseItem = cases[0];
            response.Identifier = caseItem.ExternalId;
            response.Number = caseItem.Number;
            logger.DebugFormat("Case Identifier={0} Number={1}", response.Identifier, response.Number);

            await Bus.Reply(response);
        }

        /// <summary>
        /// Marks the first case as processed for the sending system, but only when it is not
        /// already marked, so a repeated request does not write twice. A null or empty list does
        /// nothing. Errors are logged and swallowed, so the caller never sees them.
        /// </summary>
        private void UpdateCaseProcessStatus(List<CaseDto> cases, ZAKLKRequest request, bool isCMDVendor = false)
        {
            try
            {
                var caseItem = cases?.FirstOrDefault();
                if (caseItem == null)
                {
                    return;
                }

                // CMD requests use the fixed system id. Otherwise the id comes from the vendor
                // configured for the sender application, and it is null when no vendor matches.
                var systemId = isCMDVendor ?
                    "JOINSamen" :
                    ConfigurationSettingManager.GetVendorByApplication(request?.stuurgegevens?.zender?.applicatie)?.Id;

                if (!DbUtility.GetCaseProcessStatus(caseItem, systemId))
                {
                    DbUtility.SetCaseProcessStatus(caseItem, systemId);
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception);
            }
        }

        /// <summary>
        /// Document counterpart of UpdateCaseProcessStatus, keyed by the first document's
        /// ExternalId. It has the same check-then-set order and the same rule of swallowing errors.
        /// </summary>
        private void UpdateDocumentProcessStatus(List<DocumentDto> documents, EDCLKRequest request, bool isCMDVendor = false)
        {
            try
            {
                var document = documents?.FirstOrDefault();
                if (document == null)
                {
                    return;
                }

                var systemId = isCMDVendor ?
                    "JOINSamen" :
                    ConfigurationSettingManager.GetVendorByApplication(request?.stuurgegevens?.zender?.applicatie)?.Id;
                    
                if (!DbUtility.GetDocumentProcessStatus(document.ExternalId, systemId))
                {
                    DbUtility.SetDocumentProcessStatus(document.ExternalId, systemId);
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception);   
            }
        }

        /// <summary>
        /// Each call builds its own ExceptionProcessor from the configuration and the bus, and that
        /// processor turns the exception into the reply for the given correlation id.
        /// </summary>
        private async Task SendException(Exception exception, string correlationId)
        {
            var exceptionProcessor =
                new ExceptionProcessor(ConfigurationSettingManager, Bus);
            await exceptionProcessor.HandleException(exception, correlationId);
        }

        /// <summary>
        /// Builds a case processor with the shared collaborators only to record an audit message
        /// against the given identifier, which may be null when GetExternalId found nothing.
        /// </summary>
        private void ProcessCaseAudit(string identifier, string message)
        {
            var caseRequest = new ProcessCaseRequest()
            {
                DbUtility = DbUtility,
                ConfigurationSettingManager = ConfigurationSettingManager,
            };
            caseRequest.ProcessCaseAudit(identifier, message);
        }

        /// <summary>
        /// Document counterpart of ProcessCaseAudit, using the same shared DbUtility and
        /// configuration.
        /// </summary>
        private void ProcessDocumentAudit(string identifier, string message)
        {
            var documentRequest = new ProcessDocumentRequest()
            {
                DbUtility = DbUtility,
                ConfigurationSettingManager = ConfigurationSettingManager,
            };

            documentRequest.ProcessDocumentAudit(identifier, message);
        }

        /// <summary>
        /// Sends the CMD confirmation for a case under a fresh session id placed on the log4net
        /// logical thread context. The finally block always stores the session id and entity id in
        /// the message log, and then clears the session id.
        /// </summary>
        private void SendResponseToCMD(ZAKLK01Request zaklk01Request, MessageStatus status, List<CaseDto> cases)
        {
            var sessionId = Guid.NewGuid().ToString("N");
            LogicalThreadContext.Properties["SessionId"] = sessionId;
            var entityId = string.Empty;

            try
            {
                logger.Info("Sending confirmation(BV01/Fo01) to CMD..");  
                // Success with cases sends Bv01, and Failed sends Fo01. BrFailed matches neither
                // branch, so no confirmation is sent, but the finally block still records the
                // session.
                if (status == MessageStatus.Success &&
                    cases.Any())
                {
                    logger.Debug("Sending success response to CMD");
                    // On success the stored entity id is the processed case's UniqueId. On failure
                    // it is the first request object's identificatie, as sent by the sender.
                    entityId = cases.FirstOrDefault().UniqueId;
                    var bv01BerichtResponse = CreateSuccessResponse(zaklk01Request.stuurgegevens, "ZAK");
                    JOINSamenSoapClient.Bv01(bv01BerichtResponse);
                }
                else if (status == MessageStatus.Failed)
                {
                    logger.Debug("Sending fault response to CMD");
                    entityId = zaklk01Request.@object.FirstOrDefault().identificatie.Value;
                    var fo01BerichtResponse = CreateFaultResponse(zaklk01Request.stuurgegevens,
                        entityId, "ZAK");
                    JOINSamenSoapClient.Fo01(fo01BerichtResponse);
                }
                logger.Info("Sending confirmation(BV01/Fo01) to CMD completed.");
            }
            catch (Exception exception)
            {
                // Send errors are logged and not rethrown, so the handler finishes normally and
                // the status already stored stays as it was.
                logger.ErrorFormat("Error while sending response to CMD for CaseId: {0}", zaklk01Request?.@object?
                    .FirstOrDefault()?.identificatie?.Value?.ToString());
                logger.Error(exception, exception);
            }
            finally
            {
                StUFZKNMessageLogger.UpdateMessageLogDetails(sessionId, entityId, string.Empty);
                LogicalThreadContext.Properties["SessionId"] = null;
            }
        }

        /// <summary>
        /// Copies the incoming control data into a Bv01 header through StufUtil with the Bv01 code,
        /// sets the entity type, and adds one melding naming the partner from configuration
        /// metadata.
        /// </summary>
        private Bv01Bericht CreateSuccessResponse(Stuurgegevens stuurgegevens, string entityType)
        {
            logger.DebugFormat("Creating Bv01 response for : {0}", entityType);
            var bv01 = new Bv01Bericht()
            {
                stuurgegevens = StufUtil.PrepareStuurgegevens<Bv01BerichtStuurgegevens>(stuurgegevens, Berichtcode.Bv01, true)
            };
            bv01.stuurgegevens.entiteittype = entityType;
            bv01.melding = new[] {string.Format("Gegevens zijn succesvol bijgewerkt bij partner {0}",
                ConfigurationSettingManager.Metadata.CustomerName)};
            return bv01;
        }

        /// <summary>
        /// Builds an Fo01 the same way. The failing identifier goes into details, the fault
        /// location is server, and detailsXML is an empty instance.
        /// </summary>
        private Fo01Bericht CreateFaultResponse(Stuurgegevens stuurgegevens, string identifier, string entityType)
        {
            logger.DebugFormat("Creating Fo01 response for : {0}, Identifier : {1}", entityType, identifier);
            var fo01 = new Fo01Bericht()
            {
                stuurgegevens = StufUtil.PrepareStuurgegevens<Fo01BerichtStuurgegevens>(stuurgegevens, Berichtcode.Fo01, true)
            };
            fo01.stuurgegevens.entiteittype = entityType;
            fo01.body = new Dorneno.Integrations.StUF.Foutbericht
            {
                omschrijving = string.Format("Probleem bij bijwerken gegevens bij partner {0}",
                            ConfigurationSettingManager.Metadata.CustomerName),
                details = identifier,
                plek = Foutplek.server,
                detailsXML = new Dorneno.Integrations.StUF.FoutdetailsXML()
            };
            return fo01;
        }

        /// <summary>
        /// Document counterpart of the case confirmation, with the same session handling, branches,
        /// BrFailed gap and error swallowing.
        /// </summary>
        private void SendResponseToCMD(EDCLK01Request edclk01Request, MessageStatus status, List<DocumentDto> documents)
        {
            var sessionId = Guid.NewGuid().ToString("N");
            LogicalThreadContext.Properties["SessionId"] = sessionId;
            var entityId = string.Empty;
            try
            {
                logger.Info("Sending confirmation(BV01/Fo01) to CMD..");
                if (status == MessageStatus.Success &&
                    documents.Any())
                {
                    var document = documents.FirstOrDefault();
                    // Prefers the first file's external id and falls back to the document's. A
                    // document whose first file has no external id records the document id.
                    entityId = document.FileList?.FirstOrDefault()?.ExternalId ?? document.ExternalId;
                    var bv01BerichtResponse = CreateSuccessResponse(edclk01Request.stuurgegevens, "EDC");
                    JOINSamenSoapClient.Bv01(bv01BerichtResponse);

                }
                else if (status == MessageStatus.Failed)
                {
                    entityId = edclk01Request.@object.FirstOrDefault().identificatie.Value;
                    var fo01BerichtResponse =
                        CreateFaultResponse(edclk01Request.stuurgegevens,
                        entityId, "EDC");
                    JOINSamenSoapClient.Fo01(fo01BerichtResponse);
                }
                logger.Info("Sending confirmation(BV01/Fo01) to CMD completed.");
            }
            catch (Exception exception)
            {
                logger.ErrorFormat("Error while sending response to CMD for CaseId: {0}", 
                    edclk01Request?.@object?.FirstOrDefault()?.identificatie?.Value?.ToString());
                logger.Error(exception, exception);
            }
            finally
            {
                StUFZKNMessageLogger.UpdateMessageLogDetails(sessionId, entityId, string.Empty);
                LogicalThreadContext.Properties["SessionId"] = null;
            }
        }

        /// <summary>
        /// Looks up the logged message for a cross reference number and returns its UniqueId2. A
        /// null or empty input, a missing log entry or a failed lookup all yield null, and a failed
        /// lookup is also logged.
        /// </summary>
        private string GetExternalId(string crossRefNumber)
        {
            string externalId = null;

            try
            {
                if (!string.IsNullOrEmpty(crossRefNumber))
                {
                    var messageLogItem = StUFZKNMessageLogger.GetMessageLogDetails(crossRefNumber);
                    externalId = messageLogItem?.UniqueId2;
                }
            }
            catch(Exception exception)
            {
                logger.Error(exception, exception);
            }

            return externalId;
        }

        /// <summary>
        /// Only a ConnectBusinessException with isFailedBR set maps to BrFailed. Every other
        /// exception, including a ConnectBusinessException without that flag, maps to Failed.
        /// </summary>
        private MessageStatus GetMessageStatusByExceptionType(Exception exception)
        {
            MessageStatus status;
            if (exception is ConnectBusinessException && (exception as ConnectBusinessException).isFailedBR)
            {
                status = MessageStatus.BrFailed;
            }
            else
            {
                status = MessageStatus.Failed;
            }
            return status;
        }

        /// <summary>
        /// A static named logger shared by all instances. The case and document ...01 handlers
        /// write to it only for CMD-originated failures.
        /// </summary>
        private static readonly ILog eventLogger = LogManager.GetLogger("EventLogger");
    }
}
