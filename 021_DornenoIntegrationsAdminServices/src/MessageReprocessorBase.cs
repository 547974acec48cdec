/*
 * Base for services that resend stored messages. From a message record and its XML content it
 * builds request parameters, works out the reception service URL and posts the content as SOAP.
 * Request and response are logged under a new session id, and on success that session is linked to
 * the original, which is marked ready for reprocessing. BuildMessageParams must run before
 * SendMessage, since it supplies the integration and module that logging needs. Send failures are
 * logged and returned as false rather than thrown.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log;
using Dorneno.Integrations.Log.DB;
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    public abstract class MessageReprocessorBase : ServiceBase
    {
        private static ILog logger = LogManager.GetLogger(typeof(MessageReprocessorBase));

        #region Constructor

        public MessageReprocessorBase(ServiceContext context) : base(context)
        {
        }

        #endregion

        /// <summary>
        /// Each read creates a new service instance through the factory.
        /// </summary>
        public IMessageContentService MessageContentService
        {
            get
            {
                return MessageContentServiceFactory.GetInstance(Context);
            }
        }


        /// <summary>
        /// Logs the message in database
        /// </summary>
        protected void LogMessage(string message, Models.Integration integration, Module module, string sessionId, MessageDto msg, MessageType msgType)
        {
            // The operation comes from the message's StUFType, and the log path from the message
            // content service for this integration and module.
            Message logMsg = new Message
            {
                Content = new StringBuilder(message),
                Operation = msg.StUFType,
                SessionId = sessionId,
                Type = msgType
            };
            string logPath = MessageContentServiceFactory.GetInstance(Context).GetMessageLogPath(integration, module);
            DatabaseMessageLogger fileLogger = new DatabaseMessageLogger();
            // IsServer is passed as 'true' only when the module's flag equals 1.
            fileLogger.Initialize(new List<KeyValuePair<string, string>> {
                            new KeyValuePair<string, string>("LogPath", logPath),
                            new KeyValuePair<string, string>("IsServer", module.IsServer == 1? "true": "false"),
                            new KeyValuePair<string, string>("InstanceId", msg.InstanceId),
                            new KeyValuePair<string, string>("ModuleId", msg.ModuleId),
                        }, new DatabaseMessageLogService(Context), null);
            fileLogger.Log(logMsg);
        }

        /// <summary>
        /// Sends the message.
        /// </summary>
        /// <param name="requestParams">The request parameters.</param>
        /// <returns>Boolean.</returns>
        protected bool SendMessage(MessageParams requestParams)
        {
            bool result = false;
            // A missing session id gets a new 32-character GUID without dashes.
            var sessionId = requestParams.SessionId ?? Guid.NewGuid().ToString("N");
            if (requestParams.ModifyTimestampBasedfields)
            {
                logger.Debug("Updating referentienummer and tijdstipBericht");
                // Both the reference and timestamp fields get the same current local time string.
                string UTCdate = DateTime.Now.ToDornenoDateString();
                MessageProcessorHelper.UpdateRequest("referentienummer", UTCdate, requestParams.RequestXml);
                MessageProcessorHelper.UpdateRequest("tijdstipBericht", UTCdate, requestParams.RequestXml);
            }
            // The full envelope is kept for the log and the Action header is read before
            // RemoveSoapHeader, which deletes the header they rely on.
            string xmlBeforeRemoveSoap = requestParams.RequestXml.ToString();
            var action = MessageProcessorHelper.RetrieveValuesFromHeader(requestParams.RequestXml, "Action");
            MessageProcessorHelper.RemoveSoapHeader(requestParams.RequestXml);
            var requestContent = requestParams.RequestXml.ToString();

            if (requestParams.LogMessage)
                LogMessage(xmlBeforeRemoveSoap, requestParams.Integration, requestParams.Module, sessionId, requestParams.Msg, MessageType.Request);
            string errorMessage = string.Empty;
            try
            {
                // Every request carries a ForwardedBy header with the value JIA.
                var headers = new Dictionary<string, string> { { "ForwardedBy", "JIA" } };
                string response = WebUtil.SendSoapRequest(requestContent,
                    requestParams.ServiceUrl, action, "POST", "text/xml", requestParams.CertificatePath, requestParams.CertificatePassword, headers);
                if (requestParams.LogMessage)
                    LogMessage(response, requestParams.Integration, requestParams.Module, sessionId, requestParams.Msg, MessageType.Response);
                result = true;
                logger.Debug("Sent message successfully.");
            }
            catch (System.Net.WebException wex)
            {
                // For an HTTP error the response body is logged as the error message.
                errorMessage = WebUtil.GetWebResponseContent(wex.Response);
                if (requestParams.LogMessage)
                    LogMessage(errorMessage, requestParams.Integration, requestParams.Module, sessionId, requestParams.Msg, MessageType.Error);
            }
            catch (Exception ex)
            {
                // Other failures log an empty error entry, and the exception itself goes only to
                // log4net.
                if (requestParams.LogMessage)
                    LogMessage(string.Empty, requestParams.Integration, requestParams.Module, sessionId, requestParams.Msg, MessageType.Error);
                logger.Error(ex);
            }
            return result;
        }

        protected MessageParams BuildMessageParams(MessageDto messageDto, XElement msgContent, string sessionId)
        {
            MessageParams messageParams = new MessageParams
            {
                Msg = messageDto,
                RequestXml = msgContent,
                SessionId = sessionId
            };

            // A missing integration or module throws; in ResendMessageToReceptionService that is
            // caught and gives false.
            Models.Integration integration = Integrations.Get(messageDto.InstanceId);
            if (integration == null)
                throw new InvalidOperationException("Unable to find Integration for instance-" + messageDto.InstanceId);
            messageParams.Integration = integration;

            Module module = GetModuleByShortName(messageDto.ModuleId);
            if (module == null)
                throw new InvalidOperationException("Unable to find Module with Id-" + messageDto.ModuleId);
            messageParams.Module = module;

            return messageParams;
        }

        /// <summary>
        /// Sends Xml message to Reception Service.
        /// </summary>
        /// <param name="msg">Message Dto</param>
        /// <param name="msgContent">Message Content</param>
        /// <returns>Boolean.</returns>
        public bool ResendMessageToReceptionService(MessageDto msg, XElement msgContent)
        {
            var result = false;
            // A new session id separates the resend from the original, whose id stays in
            // msg.SessionId and becomes the parent in UpdatePrevMessageStatus.
            string sessionId = Guid.NewGuid().ToString("N");
            logger.DebugFormat("Resending message to reception service with sessionId : {0}", sessionId);
            try
            {
                MessageParams requestParams = BuildMessageParams(msg, msgContent, sessionId);
                requestParams.ServiceUrl = GetServiceUrl(msg, msgContent);
                requestParams.LogMessage = true;

                result = SendMessage(requestParams);
                // The original is marked for reprocessing only after the send succeeds.
                if (result)
                {
                    UpdatePrevMessageStatus(requestParams);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Integrations at or above this version use a separate reception service host prefix for
        /// ZKN_RNS.
        /// </summary>
        private readonly System.Version StUFZKN_HA_Version = new System.Version("2022.2.632.3742");

        private string GetServiceUrl(MessageDto msg, XElement msgContent)
        {
            // Starts from the message's To header; an https address is switched to http before any
            // host or port change.
            var serviceUrl = MessageProcessorHelper.RetrieveValuesFromHeader(msgContent, "To");
            var overriddenHostName = ConfigurationManager.AppSettings[msg.InstanceId + "_ReceptionServiceHost"]?.ToString();

            UriBuilder builder = new UriBuilder(serviceUrl);
            if (builder.Scheme == Uri.UriSchemeHttps)
            {
                builder.Scheme = Uri.UriSchemeHttp;
            }

            // In container mode the host is chosen by module, and neither the override setting nor
            // HttpPort is used.
            if (Dorneno.Integrations.Configuration.Utility.IsContainerMode())
            {
                var integration = Integrations.Get(msg.InstanceId);

                switch (msg.ModuleId)
                {
                    case "ZKN_SNH":
                        builder.Host = GetHost("stufzkn", integration);
                        break;

                    case "ZKN_RNS":
                        // An unparsable version uses the older prefix; version 2022.2.632.3742 or
                        // later with instance name Test gives host stufzknreceptionservice-test.
                        string containerPrefix =
                                        System.Version.TryParse(integration.Version, out System.Version v) && v >= StUFZKN_HA_Version
                                        ? "stufzknreceptionservice"
                                        : "stufzkn";
                        builder.Host = GetHost(containerPrefix, integration);
                        break;
                    case "LVO_REC":
                    case "LVO_FRW":
                    case "LVO_FWDR":
                        builder.Host = GetHost("stuflvo", integration);
                        break;
                    default:
                        // Other modules keep the host from the To header.
                        builder.Host = new Uri(serviceUrl).Host; //Use infra's backend
                        break;
                }
                serviceUrl = builder.Uri.AbsoluteUri;
            }
            else if (!string.IsNullOrWhiteSpace(overriddenHostName))
            {
                // Outside containers an app setting named '<InstanceId>_ReceptionServiceHost'
                // replaces only the host.
                builder.Host = overriddenHostName;
                serviceUrl = builder.Uri.AbsoluteUri;
            }
            else
            {
                var configurationService = new ConfigurationService(Context);
                builder.Port = configurationService.GetIntegerSettingValue("HttpPort", false, 81);
                serviceUrl = builder.Uri.AbsoluteUri;
            }
            logger.DebugFormat("Service URL with http protocol: {0}", serviceUrl);
            return serviceUrl;
        }

        private static string GetHost(string hostPrefix, Models.Integration integration)
        {
            // Appends the lowercased instance name, so stuflvo with instance Prod gives
            // stuflvo-prod; without a name the bare prefix is used.
            return
                integration is not null && !string.IsNullOrWhiteSpace(integration.InstanceName)
                ? hostPrefix + "-" + integration.InstanceName.ToLowerInvariant()
                : hostPrefix;
        }

        protected bool UpdatePrevMessageStatus(MessageParams requestParams)
        {
            try
            {
                logger.DebugFormat("Updating message log [SessionId={0}]", requestParams.SessionId);
                DatabaseMessageLogService databaseMessage = new DatabaseMessageLogService(Context);

                // Records the original session as parent and the resend as child before changing
                // the original's status.
                Dorneno.Integrations.Models.MessageLogRel msgRel = new Dorneno.Integrations.Models.MessageLogRel();
                msgRel.ParentSessionID = requestParams.Msg.SessionId;
                msgRel.ChildSessionID = requestParams.SessionId;
                databaseMessage.AddMessageRel(msgRel);
                databaseMessage.UpdateStatus(requestParams.Msg.SessionId, Dorneno.Integrations.Models.MessageStatus.ReadyForReProcess);
            }
            catch (Exception ex)
            {
                // Errors are only logged; the method returns true either way.
                logger.Error(ex);
            }
            return true;
        }
    }
}
