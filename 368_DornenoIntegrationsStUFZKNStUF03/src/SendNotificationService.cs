/*
 * Sends StUF ZKN 0310 case and document notifications to a subscribing vendor and records each
 * outcome as an audit entry on the case or document. Each public method passes its message and an
 * action to SendCaseNotification or SendDocumentNotification. Those methods use the vendor's
 * StUFVersion and Async settings to choose a message composer and a SendRequest overload, then
 * turn the vendor's reply into a Response0310. The vendor and correlationId fields are filled from
 * each message before anything is sent, and the client properties, span creation, feedback text
 * and response builder all read them. New cases that have a handover URL also get a ZDS
 * overdragenZaak message, whose result is combined with the subscriber result. Send failures are
 * logged and turned into failure responses rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using log4net.Util;

using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.ZKN;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;
using Dorneno.Integrations.StUFZKN.StUF0310;
using Dorneno.Integrations.StUFZKN.StUF0310._0310LZ;
using SoapException = System.Web.Services.Protocols.SoapException;
using Dorneno.Integrations.StUFZKN.StUF0310.ZDS.v0120;

using Dorneno.Integrations.Base;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZDS.v0120;
using DI.StUFZKN.Repository;

using Elastic.Apm.Api;


namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    /// <summary>
    /// Per-call state lives in the vendor and correlationId fields, so every send replaces what the
    /// previous send left there.
    /// </summary>
    public class SendNotificationService : ISendNotificationService
    {
        #region sendcorrespondence


        /// <summary>
        /// Diagnostic logger that every method in this class writes to.
        /// </summary>
        private static readonly ILog Logger = log4net.LogManager.GetLogger(typeof(SendNotificationService));
        /// <summary>
        /// Separate named logger used only by LogExceptionToSystemEvent, and only for the vendor
        /// whose Id is "JOINSamen".
        /// </summary>
        private static readonly ILog logEvent = log4net.LogManager.GetLogger("EventLogger");
        private IConfigurationSettingManager configurationSettingManager;
        private IDBUtility sqlUtility;
        private StUFNotificationServiceFactory stufNotificationServiceFactory;
        private Dorneno.Integrations.StUFZKN.StUF0310.ZDS.v0120.OntvangAsynchroonZDS0120Service ontvangAsynchroonZDS0120Client;
        private JOINSamenSoapService joinSamenSoapClient;
        /// <summary>
        /// Null until the first send. After that it holds the vendor of the most recent message,
        /// and the client properties, APM spans, PrepareResponseMessage, GetFeedback and
        /// LogExceptionToSystemEvent all read it.
        /// </summary>
        private Vendor vendor;
        /// <summary>
        /// Copied into every Response0310 built by PrepareResponseMessage, so a response carries
        /// the correlation id of the message being sent.
        /// </summary>
        private string correlationId;
        #endregion      

        /// <summary>
        /// A null manager is allowed here; the ConfigurationSettingManager getter then falls back
        /// to the bootstrapper's manager on first read.
        /// </summary>
        public SendNotificationService(IConfigurationSettingManager configurationSettingManager)
        {
            this.configurationSettingManager = configurationSettingManager;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the Connection to get config settings
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            // When no manager was injected, the bootstrapper's instance is read once and cached in
            // the field, so later reads return that same object.
            get { return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }

        /// <summary>
        /// Gets or sets the DBUtility Instance
        /// </summary>
        public IDBUtility SQLUtility
        {
            // Created on first read from SQLDBFactory.GetInstance(). In this class it is only
            // handed to the LZ message composer.
            get { return sqlUtility ?? (sqlUtility = new DBUtility(SQLDBFactory.GetInstance())); }
            set { sqlUtility = value; }
        }


        /// <summary>
        /// Gets or sets the Service Factory for StUF Notification
        /// </summary>
        public StUFNotificationServiceFactory NotificationServiceFactory
        {
            // Defaults to the factory's shared Instance unless a caller sets a different factory,
            // for example to supply its own clients.
            get { return stufNotificationServiceFactory ?? (stufNotificationServiceFactory = StUFNotificationServiceFactory.Instance); }
            set { stufNotificationServiceFactory = value; }
        }

        #region OntvangAsynchroonClient

        /// <summary>
        /// Not cached here. Each read asks the factory again for the current vendor, so the client
        /// follows whichever message is being sent.
        /// </summary>
        private OntvangAsynchroonService OntvangAsynchroonClient => NotificationServiceFactory.GetOntvangAsynchroonService(vendor);

        #endregion

        #region VerwerkSynchroneKennisgevingClient

        /// <summary>
        /// Resolved per read for the current vendor, like the asynchronous client. Only the
        /// synchronous Lk02 sends use it.
        /// </summary>
        private VerwerkSynchroneKennisgevingService VerwerkSynchroneKennisgevingClient => NotificationServiceFactory.GetVerwerkSynchroneKennisgevingService(vendor);

        #endregion

        #region OntvangAsynchroonZDS0120Client
        /// <summary>
        /// Used only by SendHandOverCase to send the ZDS 0120 overdragenZaak message for the
        /// current vendor.
        /// </summary>
        private OntvangAsynchroonZDS0120Service OntvangAsynchroonZDS0120Client => NotificationServiceFactory.GetOntvangAsynchroonZDS0120Service(vendor);
        #endregion
        
        /// <summary>
        /// Gets or sets the JOINSamenSoapClient
        /// </summary>
        public JOINSamenSoapService JOINSamenSoapClient
        {
            // Built on the first read with the vendor current at that moment and then cached.
            // Later reads return the same client even if the vendor field has changed since; set
            // the property to replace it. The "as" cast gives null for a vendor that is not
            // JOINSamen, so the SendRequest overloads read it only after checking the vendor type.
            get { return joinSamenSoapClient ?? (joinSamenSoapClient = new JOINSamenSoapService(vendor as JOINSamen)); }
            set { joinSamenSoapClient = value; }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Each public method only adds the matching action. It returns true when the subscriber or
        /// the handover accepted the notification, and false on any caught failure.
        /// </summary>
        public bool SendNewCaseNotification(NewCaseRequest0310 message)
        {
            return SendCaseNotification(message, Dorneno.Integrations.Base.Dtos.Action.New);
        }

        /// <summary>
        /// SendUpdateCaseNotification
        /// </summary>
        public bool SendUpdateCaseNotification(ChangedCaseRequest0310 message)
        {
            return SendCaseNotification(message, Dorneno.Integrations.Base.Dtos.Action.Update);
        }

        /// <summary>
        /// SendDeleteCaseNotification
        /// </summary>
        public bool SendDeleteCaseNotification(DeleteCaseRequest0310 message)
        {
            return SendCaseNotification(message, Dorneno.Integrations.Base.Dtos.Action.Delete);
        }

        /// <summary>
        /// Document counterpart of the case methods. Documents never use the StUFVersion check or
        /// the handover step.
        /// </summary>
        public bool SendNewDocumentNotification(NewDocumentRequest0310 message)
        {
            return SendDocumentNotification(message, Dorneno.Integrations.Base.Dtos.Action.New);
        }

        /// <summary>
        /// SendUpdateDocumentNotification
        /// </summary>
        public bool SendUpdateDocumentNotification(ChangedDocumentRequest0310 message)
        {
            return SendDocumentNotification(message, Dorneno.Integrations.Base.Dtos.Action.Update);
        }

        /// <summary>
        /// SendDeleteDocumentNotification
        /// </summary>
        public bool SendDeleteDocumentNotification(DeleteDocumentRequest0310 message)
        {
            return SendDocumentNotification(message, Dorneno.Integrations.Base.Dtos.Action.Delete);
        }

        #endregion


        #region Private Methods 


        /// <summary>
        /// Sends the case to the subscriber endpoint and, for new cases, also hands it over; either
        /// result can make the return value true. Every exception is caught here, logged and turned
        /// into a failure Response0310 that feeds the audit entry. The method then returns whatever
        /// retValue had reached when the exception occurred.
        /// </summary>
        private bool SendCaseNotification(CaseRequest0310 message, Dorneno.Integrations.Base.Dtos.Action action)
        {
            Logger.Debug("SendCaseNotification(Message): Start");
            Response0310 cKResponse = null;
            var retValue = false;
            try
            {
                // A message without a vendor cannot be routed. The business exception is caught by
                // the general catch below, so the caller only sees false.
                if (message.Vendor == null)
                {
                    throw new StUFZKNBusinessException("BE320006");
                }
                // These fields must be set before any client property, span or
                // PrepareResponseMessage runs, because all of them read the vendor and correlation
                // id from here.
                vendor = message.Vendor;
                correlationId = message.CorrelationId;
                // With no subscriber endpoint the subscriber send is skipped entirely, cKResponse
                // stays null and retValue stays false unless the handover succeeds.
                if (!string.IsNullOrWhiteSpace(message.Vendor.SubscriberEndPoint))
                {
                  
                    // Only the exact strings "0310" and "0310LZ" lead to a send; "0310" goes
                    // through the WCF-style clients and "0310LZ" goes through a hand-built SOAP
                    // post. Any other version sends nothing, so cKResponse stays null and the
                    // result is false.
                    if (message.Vendor.StUFVersion == "0310")
                    {
                        // Async vendors get a ZAKLk01 sent through the asynchronous or JOINSamen
                        // client. The rest get a ZAKLk02 sent through the synchronous client.
                        if (message.Vendor.Async)
                        {
                            //- Prepare Async ZakLk01 Message
                            ZAKLk01 zakLk01 = PrepareCaseAsync(message, action);
                                                             
                            //- Send Async ZakLk01 Request
                            cKResponse = SendRequest(zakLk01);
                        }
                        else
                        {
                            //- Prepare Sync ZakLk02 Message
                            ZAKLk02 zakLk02 = PrepareCaseSync(message, action);                           
                            //- Send Sync ZakLk02 Request
                            cKResponse = SendRequest(zakLk02);
                        }

                    }
                    else if (message.Vendor.StUFVersion == "0310LZ")
                    {
                        //- Prepare ZakLk01LZ Message
                        var zakLk01 = PrepareCaseAsyncLZ(message, action);
                        //- Send Async ZakLk01LZ Request
                        cKResponse = SendRequest(zakLk01, message);
                    }
                    // A null response counts as failure. That covers an empty reply from the
                    // vendor, an unrecognised version and a response object that could not be
                    // built.
                    retValue = cKResponse != null && cKResponse.Success;
                    Logger.DebugFormat("SendCaseNotification SubscriberEndPoint response: {0}", retValue);
                }

                Logger.DebugFormat("HandoverCase url : '{0}'", message.Vendor.HandoverCaseUrl);
                // The handover runs only for New actions and runs even when the subscriber send
                // failed or was skipped. Update and Delete never hand over.
                if (!string.IsNullOrWhiteSpace(message.Vendor.HandoverCaseUrl) && action == Dorneno.Integrations.Base.Dtos.Action.New)
                {
                    Logger.Debug("HandOverCase request Starts..");
                    // The current retValue is passed in so that a successful handover can raise it
                    // to true while a failed one leaves it as it was.
                    retValue = SendHandOverCase(message, retValue, action);
                    Logger.Debug("HandOverCase request Completed.");
                }
            }
            catch (FaultException ex)
            {
                // Unlike the other catch blocks, a FaultException is not written to the system
                // event logger.
                LogFaultException(ex);
                cKResponse = PrepareResponseMessage(false, ex.Message);
            }
            catch (SoapException ex)
            {
                LogSoapException(ex);
                // The SOAP exception message becomes the failure text, which the audit entry shows
                // truncated to 100 characters.
                cKResponse = PrepareResponseMessage(false, ex.Message);
                LogExceptionToSystemEvent(ex);
            }
            catch (WebException ex)
            {
                LogWebException(ex);
                // Web exceptions raised outside the LZ path arrive here; the LZ SendRequest
                // catches its own web errors.
                cKResponse = PrepareResponseMessage(false, ex.Message);
                LogExceptionToSystemEvent(ex);
            }
            catch (Exception ex)
            {
                LogException(ex);
                // For unexpected exceptions the case path stores a fixed text instead of
                // ex.Message, so internal details do not reach the audit entry.
                cKResponse = PrepareResponseMessage(false, "Unknown Error Occurred");
                LogExceptionToSystemEvent(ex);
            }
            /*
             * skip writing audit log incase of deletion
             */
            if ((action != Dorneno.Integrations.Base.Dtos.Action.Delete))
            {
                // Audits New and Update only, using the subscriber response. For a New case with a
                // handover, SendHandOverCase has already written a second audit entry of its own.
                // A null cKResponse writes nothing.
                WriteResponseInAuditLog(cKResponse, action, message);
            }

            Logger.Debug("SendNotification(Message):End");
            return retValue;
        }


        /// <summary>
        /// Sends the ZDS handover for a case and returns the logical OR of its result and the
        /// incoming retValue. While it runs, the log context's SessionId holds a fresh id so the
        /// handover's log lines group together, and the previous id is put back afterwards. Any
        /// exception is logged and the incoming retValue is returned unchanged.
        /// </summary>
        private bool SendHandOverCase(CaseRequest0310 message, bool retValue, Dorneno.Integrations.Base.Dtos.Action action)
        {
            // The "N" format gives 32 hex digits without hyphens.
            var guid = Guid.NewGuid().ToString("N");
            Logger.DebugFormat("Sending HandOverRequest with SessionId:{0}", guid);
            // Saved so it can be restored at the end. The restore comes after the catch, so it
            // also runs when the handover throws.
            var previsusValue = LogicalThreadContext.Properties["SessionId"];
            LogicalThreadContext.Properties["SessionId"] = guid;

            try
            {
                var messageComposer = new MessageComposerZDS();
                Logger.Debug("Preparing HandOverCase request...");
                //- Prepare Async HandOverCaseZDS Message
                var handOverCase= messageComposer.CreateHandOverCaseRequest(message);            

                Response0310 cKResponse = null;
                // Sent through the vendor's ZDS 0120 client with no APM span around the call. A
                // null reply leaves cKResponse null, which counts as failure.
                Bv03Bericht response = OntvangAsynchroonZDS0120Client.overdragenZaak_Di01(handOverCase);
                if (response != null)
                {
                    Logger.Debug("Received response !!!");
                    var feedback = GetFeedback(response);
                    cKResponse = PrepareResponseMessage(true, feedback);
                }
                else
                {
                    Logger.Debug("Received empty response from 3rd party.");
                }
                var retValueTmp = cKResponse != null && cKResponse.Success;
                // For example, a failed subscriber send (false) followed by a successful handover
                // (true) gives true, while a failed handover never turns an earlier true into
                // false.
                retValue = retValueTmp || retValue;
                Logger.DebugFormat("SendCaseNotification HandoverCase response : {0}", retValueTmp);
                // Writes the handover's own audit entry separately from the one the caller writes
                // for the subscriber response.
                WriteResponseInAuditLog(cKResponse, action, message);
            }
            catch (Exception ex)
            {
                // The exception is swallowed and the restore below still runs, so the caller
                // continues with its original retValue.
                Logger.Error(ex, ex);
            }
            LogicalThreadContext.Properties["SessionId"] = previsusValue;
            return retValue;
        }

        /// <summary>
        /// Sends a document notification as EDCLk01 for async vendors or EDCLk02 otherwise. It has
        /// no StUFVersion check, no subscriber-endpoint check and no handover. Failures are handled
        /// like the case path, except that unknown exceptions keep their own message.
        /// </summary>
        private bool SendDocumentNotification(DocumentRequest0310 message, Dorneno.Integrations.Base.Dtos.Action action)
        {
            Logger.Debug("SendDocumentNotification(Message): Start");
            var retValue = false;
            Response0310 edCResponse = null;
            try
            {
                if (message.Vendor == null)
                {
                    throw new StUFZKNBusinessException("BE320006");
                }
                // Must come before the Prepare and SendRequest calls, which read the vendor field.
                vendor = message.Vendor;
                correlationId = message.CorrelationId;
                if (message.Vendor.Async)
                {

                    //- Prepare Async Eedc Message

                    EDCLk01 eedc = PrepareDocumentAsync(message, action);

                    //- Send Async Eedc Request
                    edCResponse = SendRequest(eedc);
                }
                else
                {
                    //- Prepare Sync Eedc Message
                    var sEedc = PrepareDocumentSync(message, action);
                    //- Send Sync Eedc Request
                    edCResponse = SendRequest(sEedc);
                }

                // Only a non-null response that is marked successful counts. A null reply from the
                // vendor gives false without an exception.
                retValue = edCResponse != null && edCResponse.Success;
            }
            catch (FaultException ex)
            {
                LogFaultException(ex);
                edCResponse = PrepareResponseMessage(false, ex.Message);
            }
            catch (SoapException ex)
            {
                LogSoapException(ex);
                edCResponse = PrepareResponseMessage(false, ex.Message);
                LogExceptionToSystemEvent(ex);
            }
            catch (WebException ex)
            {
                LogWebException(ex);
                edCResponse = PrepareResponseMessage(false, ex.Message);
                LogExceptionToSystemEvent(ex);
            }
            catch (Exception ex)
            {
                LogException(ex);
                // Unlike the case path, ex.Message is kept here, so it can appear in the
                // document's audit text, cut to 100 characters.
                edCResponse = PrepareResponseMessage(false, ex.Message);
                LogExceptionToSystemEvent(ex);
            }
            /*
             * skip writing audit log incase of deletion
             */
            if ((action != Dorneno.Integrations.Base.Dtos.Action.Delete))
            {
                // New and Update are audited; Delete is not. A null edCResponse writes nothing.
                WriteResponseInAuditLog(edCResponse, action, message);
            }

            Logger.Debug("SendDocumentNotification(Message):End");
            return retValue;
        }

        /// <summary>
        /// Stores the audit text on message.NewCase and saves the case through ConnectRepository
        /// with Action.Audit. The Audit property of the caller's DTO is changed in place. Errors
        /// are logged and not rethrown, so auditing cannot change the notification result.
        /// </summary>
        private void WriteResponseInAuditLog(Response0310 response
            , Dorneno.Integrations.Base.Dtos.Action action
            , CaseRequest0310 message)
        {
            try
            {
                // A null response or a message without NewCase writes nothing. That includes a
                // response PrepareResponseMessage could not build.
                if (response != null && message != null && message.NewCase != null)
                {
                    message.NewCase.Audit = PrepareAuditMessage(response, action, message);
                    Logger.DebugFormat("Writing Feedback in audit log for Case '{0}', AuditLog : {1}"
                        , message.NewCase.Number, message.NewCase.Audit);
                    new ConnectRepository(ConfigurationSettingManager)
                        .CaseRequest(message.NewCase, Dorneno.Integrations.Base.Dtos.Action.Audit);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
        }

        /// <summary>
        /// Document counterpart of the case audit. It sets NewDocument.Audit in place and saves
        /// that single document through the repository's list-based DocumentRequest with
        /// Action.Audit. Errors are logged only.
        /// </summary>
        private void WriteResponseInAuditLog(Response0310 response
            , Dorneno.Integrations.Base.Dtos.Action action
            , DocumentRequest0310 message)
        {
            try
            {
                if (response != null && message != null && message.NewDocument != null)
                {
                    message.NewDocument.Audit = PrepareAuditMessage(response, action, message);

                    // DocumentRequest takes a list, so the single document is wrapped in a
                    // one-element list.
                    var documentDtos = new List<DocumentDto> {message.NewDocument};

                    Logger.DebugFormat("Writing audit log for document '{0}', AuditLog : {1} "
                        , documentDtos[0].Number, message.NewDocument.Audit);

                    new ConnectRepository(ConfigurationSettingManager)
                        .DocumentRequest(null, documentDtos
                        , Dorneno.Integrations.Base.Dtos.Action.Audit, false);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
        }

        /// <summary>
        /// Builds the Dutch audit sentence from the response, action and vendor. For example, a
        /// successful Update of a document for Application "X" gives "De document-wijziging is met
        /// succes verzonden naar X". A null response gives an empty string.
        /// </summary>
        private string PrepareAuditMessage(Response0310 response, Dorneno.Integrations.Base.Dtos.Action action
            , BaseSendNotificatonMessage message)
        {
            var auditStrBuilder = string.Empty;

            Logger.Debug("Prepare audit log text");
            if (response != null)
            {
                // Cuts the text to its first 100 characters on the response object itself, so the
                // caller's Response0310 keeps the shortened message.
                if (!string.IsNullOrEmpty(response.ResponseMessage) && response.ResponseMessage.Length > 100)
                    response.ResponseMessage = response.ResponseMessage.Substring(0, 100);

                var actionStr = DutchActionString(action);
                if (response.Success)
                {
                    // Any message that is not a DocumentRequest0310 is described as "zaak".
                    string docOrCase = message is DocumentRequest0310 ? "document" : "zaak";
                    auditStrBuilder = string.Format(auditSuccessMsg, docOrCase, actionStr, message.Vendor.Application);
                }
                else
                {
                    string docOrCase = message is DocumentRequest0310 ? "document" : "zaak";
                    // Only the failure text includes the response message, as the fourth
                    // placeholder.
                    auditStrBuilder = string.Format(auditFailMsg, docOrCase, actionStr, message.Vendor.Application
                        , response.ResponseMessage);
                }
            }
            return auditStrBuilder;
        }

        /// <summary>
        /// Maps New to "toevoeging" and Update to "wijziging". Every other action gives an empty
        /// string, which does not reach the audit text because Delete is never audited.
        /// </summary>
        string DutchActionString(Dorneno.Integrations.Base.Dtos.Action action)
        {
            string dutchAction=string.Empty;
            switch (action)
            {
                case Dorneno.Integrations.Base.Dtos.Action.New:
                    dutchAction = "toevoeging";
                    break;
                case Dorneno.Integrations.Base.Dtos.Action.Update:
                    dutchAction = "wijziging";
                    break;
            }

            return dutchAction;
        }

        
        /// <summary>
        /// Placeholders are {0} "document" or "zaak", {1} the Dutch action word, {2} the vendor's
        /// Application and {3} the truncated response message.
        /// </summary>
        private string auditFailMsg = "Er is een probleem opgetreden bij het verzenden van De {0}-{1} naar {2}: {3}";
        /// <summary>
        /// Same first three placeholders as the failure text, without a response message.
        /// </summary>
        private string auditSuccessMsg = "De {0}-{1} is met succes verzonden naar {2}";


        /// <summary>
        /// LZ send path. It wraps the serialized zakLk01 in a hand-built SOAP envelope, posts it
        /// with the vendor's client certificate and logs the request, response or fault under one
        /// session id. Any reply that arrives without an exception is treated as success, and its
        /// raw text becomes the response message. Errors become failure responses and are not
        /// rethrown.
        /// </summary>
        private Response0310 SendRequest(Dorneno.Integrations.StUFZKN.StUF0310._0310LZ.zakLk01 zakLK01, BaseSendNotificatonMessage message)
        {
            Logger.Debug("SendRequest(Asynch): Sending request");
            var organizationType = message.Vendor.OrganizationType.ToString();

            // Reuses a SessionId already in the log4net logical thread context, so these message
            // logs line up with the surrounding log lines. A new GUID is used only when none is
            // set.
            var uniqueSessionId = LogicalThreadContext.Properties["SessionId"] != null
                ? LogicalThreadContext.Properties["SessionId"].ToString()
                : null;

            if (string.IsNullOrWhiteSpace(uniqueSessionId))
            {
                uniqueSessionId = Guid.NewGuid().ToString("N");
            }

            Response0310 cKResponse = null;
            try
            {

                StringBuilder envelopeXml = new StringBuilder();
                envelopeXml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                // Declares the SOAP, schema, addressing and security prefixes on the envelope. The
                // serialized body that follows keeps its own namespace declarations.
                envelopeXml.AppendLine("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\" xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\" xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\">");
                envelopeXml.AppendLine("<soap:Body>");
                // The serializer output starts with an XML declaration. That declaration is
                // removed on the next step because one is allowed only at the very start of a
                // document, not inside soap:Body.
                string xml = Serializer.Serialize(zakLK01);
                Logger.DebugFormat("Request Xml {0}=",xml);
                xml = GetXmlStringWithOutDeclaration(xml);
                envelopeXml.Append(xml);
                envelopeXml.AppendLine("</soap:Body></soap:Envelope>");
                xml = envelopeXml.ToString();

                // The exact envelope that is posted is logged as a Request entry through
                // MessageLoggerManager.
                WriteLog(uniqueSessionId, xml, Log.MessageType.Request);


                //- Send request to 3rd Party
                string responseMessage = WebUtil.SendSoapRequest(xml, message.Vendor.SubscriberEndPoint,
                    "http://www.egem.nl/StUF/sector/zkn/0310/zakLk01"
                    , "POST"
                    , "text/xml"
                    , message.Vendor.CertificateLocation
                    , message.Vendor.CertificatePassword
                    );
                Logger.DebugFormat("Response Message is {0}", responseMessage);
                WriteLog(uniqueSessionId, responseMessage, Log.MessageType.Response);

                // The reply is not parsed, so any content that comes back without an exception
                // gives Success = true.
                cKResponse = PrepareResponseMessage(true, responseMessage);
            }
            catch (WebException ex)
            {
                LogWebException(ex);
                // On an HTTP error status the body of ex.Response is read and logged as a Fault
                // entry, but the result still becomes a fixed failure text.
                Logger.DebugFormat("Reading fault response..");
                WebUtil.GetWebResponseContent(ex.Response);
                //Bypass Request and keep going on
                string responseStr = WebUtil.GetWebResponseContent(ex.Response);
                WriteLog(uniqueSessionId, responseStr, Log.MessageType.Fault);

                cKResponse = PrepareResponseMessage(false, "Unknown Error Occurred");
            }
            catch (Exception ex)
            {
                LogException(ex);
                // Serialization or other errors also end as a failure response, so the caller's
                // catch blocks never see them.
                cKResponse = PrepareResponseMessage(false, "Unknown Error Occurred");
            }

            Logger.Debug("SendRequest(Asynch): Request Sent");
            return cKResponse;
        }

        /// <summary>
        /// Log the message
        /// </summary>
        /// <param name="message">log message</param>
        /// <param name="type">type of the stuff message</param>
        private void WriteLog(string uniqueId, string message, Log.MessageType type)
        {
            // Request, response and fault entries are all logged under the operation name
            // "zakLk01" and told apart by Type and SessionId.
            var log = new Log.Message()
            {
                Content = new System.Text.StringBuilder(message),
                Operation = "zakLk01",
                SessionId = uniqueId,
                Type = type,
            };

            MessageLoggerManager.Log(log, false);
        }

        /// <summary>
        /// Parses the text with XmlDocument, removes a leading XML declaration node and returns the
        /// re-serialized InnerXml. For example, "&lt;?xml version=\"1.0\"?&gt;&lt;a&gt;1&lt;/a&gt;"
        /// gives "&lt;a&gt;1&lt;/a&gt;". Null input leaves the document empty and returns an empty
        /// string, and malformed XML is logged and also returns an empty string.
        /// </summary>
        public static string GetXmlStringWithOutDeclaration(string xmlString)
        {
            var xmlStrWithoutDecl = String.Empty;
            try
            {
                XmlDocument docStr = new XmlDocument();
                if (xmlString != null)
                {
                    docStr.LoadXml(xmlString);
                }
                //if XmlDeclaration is available at the first node
                if (docStr.FirstChild != null && docStr.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
                {
                    //Remove the first node when there is XmlDeclaration
                    docStr.RemoveChild(docStr.FirstChild);
                }
                // InnerXml re-serializes the nodes, so the whitespace and formatting can differ
                // from the input even though the content is the same.
                xmlStrWithoutDecl = docStr.InnerXml;
            }
            catch (Exception exception)
            {
                Logger.Error(exception, exception);
            }
            return xmlStrWithoutDecl;
        }


        /// <summary>
        /// Builds the LZ zakLk01 with a composer that is given the message, SQLUtility and the
        /// configuration manager. New, Update and Delete map to NewCaseLZ, ChangeCaseLZ and
        /// DeleteCaseLZ.
        /// </summary>
        private Dorneno.Integrations.StUFZKN.StUF0310._0310LZ.zakLk01 PrepareCaseAsyncLZ(BaseSendNotificatonMessage message, Dorneno.Integrations.Base.Dtos.Action action)
        {
            Logger.Debug("Preparing ZakLk01LZ request..");
            var messageComposerAsync = new MessageComposerAsyncLZ
            {
                StUFMessage = message,
                SQLUtility = SQLUtility,
                ConfigurationSettingManager = ConfigurationSettingManager
            };
            switch (action)
            {
                case Dorneno.Integrations.Base.Dtos.Action.New:
                    //- Prepare New Case Async LZ Message
                    return messageComposerAsync.NewCaseLZ();
                case Dorneno.Integrations.Base.Dtos.Action.Update:
                    //- Prepare Change Case Async LZ Message
                    return messageComposerAsync.ChangeCaseLZ();
                case Dorneno.Integrations.Base.Dtos.Action.Delete:
                    //- Prepare Delete Case Async LZ Message
                    return messageComposerAsync.DeleteCaseLZ();
                default:
                    // Any other action throws. SendCaseNotification's general catch turns this
                    // into a failure result.
                    throw new InvalidEnumArgumentException(string.Format("Provided action '{0}' is not supported.", action));
            }
        }

        /// <summary>
        /// Same action mapping as the LZ variant, but the message is passed to each composer call
        /// and the composer only gets the configuration manager.
        /// </summary>
        private ZAKLk01 PrepareCaseAsync(BaseSendNotificatonMessage message, Dorneno.Integrations.Base.Dtos.Action action)
        {
            Logger.Debug("Preparing ZakLk01 request..");
            MessageComposerAsync messageComposerAsync = new MessageComposerAsync();
            messageComposerAsync.ConfigurationSettingManager = ConfigurationSettingManager;
            switch (action)
            {
                case Dorneno.Integrations.Base.Dtos.Action.New:
                    //- Prepare New Case Async Message
                    return messageComposerAsync.NewCase(message);
                case Dorneno.Integrations.Base.Dtos.Action.Update:
                    //- Prepare Change Case Async Message
                    return messageComposerAsync.ChangeCase(message);
                case Dorneno.Integrations.Base.Dtos.Action.Delete:
                    //- Prepare Delete Case Async Message
                    return messageComposerAsync.DeleteCase(message);
                default:
                    throw new InvalidEnumArgumentException(string.Format("Provided action '{0}' is not supported.", action));
            }
        }

        /// <summary>
        /// Synchronous case variant that builds a ZAKLk02. An unsupported action throws the same
        /// way.
        /// </summary>
        private ZAKLk02 PrepareCaseSync(BaseSendNotificatonMessage message, Dorneno.Integrations.Base.Dtos.Action action)
        {
            Logger.Debug("Preparing ZakLk02 request..");
            MessageComposer messageComposer = new MessageComposer();
            messageComposer.ConfigurationSettingManager = ConfigurationSettingManager;
            switch (action)
            {
                case Dorneno.Integrations.Base.Dtos.Action.New:
                    //- Prepare New Case Sync Message
                    return messageComposer.NewCase(message);
                case Dorneno.Integrations.Base.Dtos.Action.Update:
                    //- Prepare Change Case Sync Message
                    return messageComposer.ChangeCase(message);
                case Dorneno.Integrations.Base.Dtos.Action.Delete:
                    //- Prepare Delete Case Sync Message
                    return messageComposer.DeleteCase(message);
                default:
                    throw new InvalidEnumArgumentException(string.Format("Provided action '{0}' is not supported.", action));
            }
        }

        /// <summary>
        /// Synchronous document variant that builds an EDCLk02; New, Update and Delete map to
        /// NewDocument, UpdateDocument and DeleteDocument.
        /// </summary>
        private EDCLk02 PrepareDocumentSync(BaseSendNotificatonMessage message, Dorneno.Integrations.Base.Dtos.Action action)
        {
            EDCMessageComposer docMessageComposer = new EDCMessageComposer();
            docMessageComposer.ConfigurationSettingManager = ConfigurationSettingManager;
            switch (action)
            {
                case Dorneno.Integrations.Base.Dtos.Action.New:
                    return docMessageComposer.NewDocument(message);
                case Dorneno.Integrations.Base.Dtos.Action.Update:
                    return docMessageComposer.UpdateDocument(message);
                case Dorneno.Integrations.Base.Dtos.Action.Delete:
                    return docMessageComposer.DeleteDocument(message);
                default:
                    throw new InvalidEnumArgumentException(string.Format("Provided action '{0}' is not supported.", action));
            }
        }

        /// <summary>
        /// Asynchronous document variant that builds an EDCLk01 with the same action mapping.
        /// </summary>
        private EDCLk01 PrepareDocumentAsync(BaseSendNotificatonMessage message, Dorneno.Integrations.Base.Dtos.Action action)
        {
            EDCMessageComposerAsync docMessageComposer = new EDCMessageComposerAsync();
            docMessageComposer.ConfigurationSettingManager = ConfigurationSettingManager;
            switch (action)
            {
                case Dorneno.Integrations.Base.Dtos.Action.New:
                    return docMessageComposer.NewDocument(message);
                case Dorneno.Integrations.Base.Dtos.Action.Update:
                    return docMessageComposer.UpdateDocument(message);
                case Dorneno.Integrations.Base.Dtos.Action.Delete:
                    return docMessageComposer.DeleteDocument(message);
                default:
                    throw new InvalidEnumArgumentException(string.Format("Provided action '{0}' is not supported.", action));
            }
        }

        /// <summary>
        /// Vendors of type JOINSamen are sent through the cached JOINSamenSoapClient, and all
        /// others through the factory's asynchronous client for the current vendor. A null reply
        /// returns null, which the caller counts as failure; a non-null reply is always marked
        /// successful.
        /// </summary>
        private Response0310 SendRequest(ZAKLk01 zakLk01)
        {
            Logger.Debug("Sending ZAKLk01 request...");
            Response0310 cKResponse = null;
            Bv03Bericht response = null;
            // The span is ended whether the call returns or throws; an exception still goes to
            // the caller.
            var span = Transaction.CreateSpanForCurrentTransaction("StUFZKN", "zakLk01", "0310", this.vendor.SubscriberEndPoint);
            try
            {
                if (vendor is JOINSamen)
                    response = JOINSamenSoapClient.zakLk01(zakLk01);
                else
                    response = OntvangAsynchroonClient.zakLk01(zakLk01);
            }
            finally
            {
                span?.End();
            }
            if (response != null)
            {
                Logger.Debug("Received response !!!");
                // The feedback is built from the reply's stuurgegevens only; the reply is not
                // checked for rejection content.
                var feedback = GetFeedback(response);
                cKResponse = PrepareResponseMessage(true, feedback);
            }
            else
            {
                Logger.Debug("Received empty response from 3rd party.");
            }
            return cKResponse;
        }

        /// <summary>
        /// Same routing and span handling as the ZAKLk01 send, using the edcLk01 operation.
        /// </summary>
        private Response0310 SendRequest(EDCLk01 edcLk01)
        {
            Logger.Debug("Sending EDCLk01 request...");
            Response0310 cKResponse = null;
            Bv03Bericht response = null;
            var span = Transaction.CreateSpanForCurrentTransaction("StUFZKN", "edcLk01", "0310", this.vendor.SubscriberEndPoint);
            try
            {
                if (vendor is JOINSamen)
                    response = JOINSamenSoapClient.edcLk01(edcLk01);
                else
                    response = OntvangAsynchroonClient.edcLk01(edcLk01);
            }
            finally
            {
                span?.End();
            }
            if (response != null)
            {
                Logger.Debug("Received response !!!");
                cKResponse = PrepareResponseMessage(true, GetFeedback(response));
            }
            else
            {
                Logger.Debug("Received empty response from 3rd party.");
            }
            return cKResponse;
        }

        /// <summary>
        /// Synchronous sends have no JOINSamen branch and always use the synchronous client for the
        /// current vendor.
        /// </summary>
        private Response0310 SendRequest(ZAKLk02 zakLk02)
        {
            Logger.Debug("Sending ZAKLk02 request...");
            string feedback = string.Empty;
            Response0310 cKResponse = null;
            var span = Transaction.CreateSpanForCurrentTransaction("StUFZKN", "zakLk02", "0310", this.vendor.SubscriberEndPoint);
            Bv02Bericht response;
            try
            {
                response = VerwerkSynchroneKennisgevingClient.zakLk02(zakLk02);
            }
            finally
            {
                span?.End();
            }
            if (response != null)
            {
                Logger.Debug("Received response !!!");
                // For Bv02 replies, the first melding takes precedence over the berichtcode text.
                feedback = GetFeedback(response);
                cKResponse = PrepareResponseMessage(true, feedback);
            }
            else
            {
                Logger.Debug("Received empty response from 3rd party.");
            }
            return cKResponse;
        }

        /// <summary>
        /// Same as the ZAKLk02 send, using the edcLk02 operation.
        /// </summary>
        private Response0310 SendRequest(EDCLk02 edcLk02)
        {
            Logger.Debug("Sending EDCLk02 request...");
            Response0310 cKResponse = null;
            var span = Transaction.CreateSpanForCurrentTransaction("StUFZKN", "edcLk02", "0310", this.vendor.SubscriberEndPoint);
            Bv02Bericht response;
            try
            {
                response = VerwerkSynchroneKennisgevingClient.edcLk02(edcLk02);
            }
            finally
            {
                span?.End();
            }
            if (response != null)
            {
                Logger.Debug("Received response !!!");
                cKResponse = PrepareResponseMessage(true, GetFeedback(response));
            }
            else
            {
                Logger.Debug("Received empty response from 3rd party.");
            }
            return cKResponse;
        }

        /// <summary>
        /// Prepares StUF ZKN Notification Response
        /// </summary>
        /// <param name="successValue"></param>
        /// <param name="responseMessage"></param>
        /// <returns>Returns the Notification Reponse</returns>
        private Response0310 PrepareResponseMessage(bool successValue, string responseMessage)
        {
            // Returns null when construction fails. For example, a null vendor field makes
            // vendor.OrganizationType throw. A null result stops the audit write and counts as
            // failure in the callers.
            Response0310 stufNotification = null;
            try
            {
                Logger.Debug("PrepareResponseMessage:Start");
                Logger.DebugFormat("FeedBack Value {0}", responseMessage);
                stufNotification = new Response0310
                {
                    Success = successValue,
                    CorrelationId = correlationId,
                    ResponseMessage = responseMessage,
                    ResponseReceivedFrom = vendor.OrganizationType.ToString()
                };
                Logger.Debug("PrepareResponseMessage:End");
            }
            catch (Exception ex)
            {
                // The failure is logged only at Debug level and is not rethrown.
                Logger.Debug("Error occurred while sending response back" + ex);
            }

            return stufNotification;
        }

        /// <summary>
        /// Method to fetch the Feedback on a Response.
        /// </summary>
        /// <param name="response">StUF 310 Response</param>
        /// <returns>Returns the feedback after 3rdparty call</returns>
        private String GetFeedback(Bv03Bericht response)
        {
            // Returns "{berichtcode} confirmation received from {OrganizationType}" when
            // stuurgegevens is present, otherwise an empty string. For example, berichtcode Bv03
            // from organization type X gives "Bv03 confirmation received from X". The response
            // itself must be non-null, which the callers check first.
            String returnResponse = string.Empty;

            if (response.stuurgegevens != null)
            {
                Logger.DebugFormat("Response Berichtcode is {0}", response.stuurgegevens.berichtcode);
            }
            else
            {
                Logger.Debug("response.stuurgegevens is empty.");
            }

            if (response.stuurgegevens != null)
            {
                returnResponse = string.Format("{0} confirmation received from {1}", response.stuurgegevens.berichtcode, vendor.OrganizationType.ToString());
            }
            return returnResponse;
        }

        private String GetFeedback(Bv02Bericht response)
        {
            // Same as the Bv03 version, except that a non-empty melding array wins and only its
            // first entry is returned.
            String returnResponse = string.Empty;
            if (response.stuurgegevens != null)
            {
                Logger.DebugFormat("Response Berichtcode is {0}", response.stuurgegevens.berichtcode);
            }
            else
            {
                Logger.Debug("response.stuurgegevens is empty.");
            }
            if (response.melding != null && response.melding.Length > 0)
            {
                returnResponse = response.melding[0];
            }
            else if (response.stuurgegevens != null)
            {
                returnResponse = string.Format("{0} confirmation received from {1}", response.stuurgegevens.berichtcode, vendor.OrganizationType.ToString());
            }

            return returnResponse;
        }

        /// <summary>
        /// Log Fault exception
        /// </summary>
        /// <param name="ex">FaultException</param>
        private void LogFaultException(FaultException ex)
        {
            // Each Log helper writes several error entries: the code or details, the inner
            // exception and finally the exception with its stack trace.
            Logger.ErrorFormat("Fault code {0}", ex.Code);
            Logger.ErrorFormat("Fault error details is {0}", ex);
            Logger.ErrorFormat("Fault error InnerException {0}", ex.InnerException);
            Logger.Error(ex, ex);
        }

        /// <summary>
        /// Log SoapException
        /// </summary>
        /// <param name="ex">SoapException</param>
        private void LogSoapException(SoapException ex)
        {
            Logger.ErrorFormat("SoapException code {0}", ex.Code);
            // Detail can be null. When present, its inner XML is trimmed before logging.
            Logger.ErrorFormat("SoapException error details: {0}", ex.Detail != null ? ex.Detail.InnerXml.Trim() : null);
            Logger.ErrorFormat("SoapException InnerException {0}", ex.InnerException);
            Logger.Error(ex, ex);
        }

        /// <summary>
        /// Log WebException
        /// </summary>
        /// <param name="ex">WebException</param>
        private void LogWebException(WebException ex)
        {
            Logger.ErrorFormat("WebException error details: {0}", ex);
            Logger.ErrorFormat("WebException InnerException {0}", ex.InnerException);
            Logger.Error(ex, ex);
        }

        /// <summary>
        /// Log Exception
        /// </summary>
        /// <param name="ex">Exception</param>
        private void LogException(Exception ex)
        {
            Logger.ErrorFormat("Exception error details: {0}", ex);
            Logger.ErrorFormat("Exception InnerException {0}", ex.InnerException);
            Logger.Error(ex, ex);
        }

        private void LogExceptionToSystemEvent(Exception ex)
        {
            // Only the vendor whose Id is exactly "JOINSamen" is reported to the event logger.
            // When the vendor field is still null, nothing is logged.
            if (vendor != null && vendor.Id == "JOINSamen")
            {
                logEvent.Error(ex.Message, ex);
            }
        }

        #endregion
    }
}
