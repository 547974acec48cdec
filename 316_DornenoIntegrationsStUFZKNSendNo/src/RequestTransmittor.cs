/*
 * Sends notifications about one case to each receiving system that qualifies: web portals chosen
 * by the case type's confidentiality level, back-office systems matched against the case type's
 * subscriber codes, and a JOINSamen message-distribution vendor. A caller fills RequestMessage,
 * NewCase, OldCase, SendCaseNotificationType, DbUtility and ConfigurationSettingManager, then
 * calls SendRequestsForEachVendors or SendRequestForMessageDistribution. Each chosen vendor passes
 * a database check that turns a first-time notification into New, an exclusion filter and a
 * StUF-version switch. It then gets a new, update or delete request filled by SetSenderDetail and
 * handed to the notification service. A New that is sent or excluded is recorded in the database,
 * so later notifications to that vendor keep their own type.
 */
using log4net;
using Dorneno.Integrations.StUFZKN.Common;
using DI.StUFZKN.Repository;
using System;
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUF0310;
using log4net.Util;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.Configuration;
using System.Collections.Generic;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;

using SendCaseNotificationTypeDto = Dorneno.Integrations.Base.Dtos.SendCaseNotificationTypeDto;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    /// <summary>
    /// Holds the state of one notification request in settable properties. The send methods read
    /// these properties and the web-portal loop writes OrganizationType, so an instance serves one
    /// case at a time.
    /// </summary>
    public class RequestTransmittor
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(RequestTransmittor));
        /// <summary>
        /// A second logger named "EventLogger"; the message-distribution catch block writes the
        /// exception message here as well as to the class logger.
        /// </summary>
        private static readonly ILog logEvent = LogManager.GetLogger("EventLogger");
        private ISendNotificationService sendNotificationService;
        public SendFinalCaseNotificationRequest RequestMessage { get; set; }
        public CaseDto NewCase { get; set; }
        public CaseDto OldCase { get; set; }
        public SendCaseNotificationTypeDto SendCaseNotificationType { get; set; }

        public string OrganizationType { get; set; }

        public IDBUtility DbUtility { get; set; }

        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        /// <summary>
        /// Created on first read from ConfigurationSettingManager, so that property must be set
        /// before the first send unless a service is injected through the setter.
        /// </summary>
        public ISendNotificationService SendNotification
        {
            get { return sendNotificationService ?? (sendNotificationService = new SendNotificationService(ConfigurationSettingManager)); }
            set { sendNotificationService = value; }
        }

        /// <summary>
        /// Tries web portals first, then back-office systems. Exceptions from either path are not
        /// caught here and reach the caller.
        /// </summary>
        public void SendRequestsForEachVendors()
        {
            logger.Debug("SendRequestsForEachVendors:Start");
            bool isRequestsSent;
            isRequestsSent = SendRequestForWebPortal();
            // The non-short-circuit |= makes the back-office path run even when the web-portal
            // path already returned true.
            isRequestsSent |= SendRequestForBackOffice();
            logger.Debug("SendRequestsForEachVendors:End");
            //Check if atleast one notification has  been send.
            if (!isRequestsSent)
            {
                // Raised only when neither path sent anything, for example when no vendor matched
                // or every vendor call returned false.
                throw new StUFZKNBusinessException("BE300005", new string[] { "zaak" });
            }
        }

        /// <summary>
        /// Sends to the JOINSamen vendor when the case type lists it as a subscriber. Any exception
        /// is logged to both loggers and swallowed, so the caller only sees the returned flag.
        /// </summary>
        public bool SendRequestForMessageDistribution()
        {
            bool isRequestsSent = false;
            logger.Debug("SendRequestForMessageDistribution:Start");
            try
            {
                if (NewCase.CaseType != null)
                {
                    string delimiter = ConfigurationSettingManager.GetStringValue("InitiatorSubscriberSeparator", ",");
                    // Only the first character of the configured separator is used. With "," the
                    // subscriber string "A,JOINSamen" gives ["A", "JOINSamen"], and the exact,
                    // case-sensitive code "JOINSamen" then matches.
                    string[] subscriberCodes = NewCase.CaseType.Subscribers.Split(delimiter.ToCharArray()[0]);
                    if (subscriberCodes.Length > 0 && subscriberCodes.Contains("JOINSamen"))
                    {
                        JOINSamen cmdVendor = CommonUtility.GetCMDVendor(null);
                        // The Guid constructor throws on a malformed InstanceId; the catch below
                        // logs that and the method returns false.
                        cmdVendor.ProductInstanceId = new Guid(ConfigurationSettingManager.Metadata.InstanceId);
                        SendNotificationRequest(cmdVendor);
                    }
                    else
                    {
                        logger.Debug("NotificationRequest can not be sent for CMD as subscriber is not matched or not found.");
                    }
                    // Set whenever CaseType is present, whether or not the JOINSamen vendor was
                    // notified.
                    isRequestsSent = true;
                }
            }
            catch (Exception e)
            {
                logger.Error(e, e);
                logEvent.Error(e.Message);
            }
            logger.Debug("SendRequestForMessageDistribution:End");
            return isRequestsSent;
        }

        /// <summary>
        /// For each subscriber code, notifies every back-office vendor whose Application equals
        /// that code, ignoring case. Returns true if at least one code matched a vendor. A case
        /// without CaseType sends nothing.
        /// </summary>
        private bool SendRequestForBackOffice()
        {
            logger.Debug("SendRequestForBackOffice:Start");
            bool isRequestsSent = false;
            string delimiter = ConfigurationSettingManager.GetStringValue("InitiatorSubscriberSeparator", ",");
            if (NewCase.CaseType != null)
            {
                string[] subscriberCodes = NewCase.CaseType.Subscribers.Split(delimiter.ToCharArray()[0]);
                if (subscriberCodes.Length > 0)
                {
                    foreach (string subscriberCode in subscriberCodes)
                    {
                        logger.DebugFormat("Subscriber = {0}", subscriberCode);
                        // The vendor list is fetched again for each subscriber code. A code listed
                        // twice therefore notifies the same vendors twice.
                        List<Vendor> vendors = ConfigurationSettingManager.GetVendors();
                        // A vendor qualifies only with at least one non-blank target, either
                        // SubscriberEndPoint or HandoverCaseUrl.
                        vendors = vendors.Where(x => x.OrganizationType.ToString().Equals("BackOffice", StringComparison.InvariantCultureIgnoreCase)
                            && x.Application.Equals(subscriberCode, StringComparison.InvariantCultureIgnoreCase)
                            && (!string.IsNullOrWhiteSpace(x.SubscriberEndPoint) || !string.IsNullOrWhiteSpace(x.HandoverCaseUrl)))
                            .ToList<Vendor>();

                        if (vendors.Any())
                        {
                            foreach (Vendor backOffice in vendors)
                            {
                                SendNotificationRequest(backOffice);
                            }
                            isRequestsSent = true;
                        }
                        else
                        {
                            logger.DebugFormat("No backoffice systems found for Case with subscriberCode={0}.", subscriberCode);
                        }
                    }
                }
            }
            logger.Debug("SendRequestForBackOffice:End");
            return isRequestsSent;
        }

        private bool SendRequestForWebPortal()
        {
            logger.Debug("SendRequestForWebPortal: Start");
            // A missing CaseType gives no confidentiality level, so no web portal is notified.
            // The back-office and message-distribution paths check it first.
            string confidentiality = NewCase.CaseType?.Confidentiality;
            bool shouldUpdate = false;
            logger.DebugFormat("CaseType Confidentiality value is {0}", confidentiality);
            bool isRequestsSent = false;
            string confidentialityConfig = ConfigurationSettingManager.GetStringValue("ConfidentialityLevels");
            if (!string.IsNullOrWhiteSpace(confidentialityConfig))
            {
                // The setting is a '|'-separated list compared without regard to case. With
                // "Level1|Level2" a case type confidentiality of "level2" matches, and a blank or
                // missing setting never matches.
                if (confidentialityConfig.Split(new char[] { '|' }).Any(levels => String.Compare(levels, confidentiality, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    shouldUpdate = true;
                }
            }
            if (shouldUpdate)
            {
                var vendors = ConfigurationSettingManager.GetVendors();
                // Web vendors are not filtered by subscriber code; each web vendor with an
                // endpoint or handover URL is notified.
                vendors = vendors.Where(x => x.OrganizationType.ToString().Equals("Web", StringComparison.InvariantCultureIgnoreCase)
                && (!string.IsNullOrWhiteSpace(x.SubscriberEndPoint) || !string.IsNullOrWhiteSpace(x.HandoverCaseUrl))).ToList<Vendor>();
                if (vendors.Any())
                {
                    foreach (Vendor web in vendors)
                    {
                        OrganizationType = web.OrganizationType.ToString();
                        SendNotificationRequest(web);

                    }
                    isRequestsSent = true;
                }
                else
                {
                    logger.Debug("No matching vendor found ");
                }
            }
            else
            {
                logger.Debug("NotificationRequest can not be sent for Webportal system.Confidenlity level is not matched or not found in configuration file.");
            }
            logger.Debug("SendRequestForWebPortal:End");
            return isRequestsSent;
        }

        /// <summary>
        /// Picks the notification type for one vendor from the case's stored process status, then
        /// sends it.
        /// </summary>
        private void SendNotificationRequest(Vendor vendor)
        {
            logger.DebugFormat("Processing for vendor: {0} (ID={1})...", vendor.Application, vendor.Id);

            var process = SendCaseNotificationType;

            // False means no New has been recorded yet for this case and vendor. A Delete is then
            // dropped, because the vendor never received the case, and any other type is sent as
            // New instead.
            if (!DbUtility.GetCaseProcessStatus(NewCase, vendor.Id))
            {
                if (process == SendCaseNotificationTypeDto.Delete)
                {
                    logger.DebugFormat("New Notification not send for previously for System={0}. Ignoring Delete notification", vendor.Id);
                }
                else
                {
                    logger.DebugFormat("New Notification for System {0} is not send yet. Sending new notification", vendor.Id);
                    process = SendCaseNotificationTypeDto.New;
                    SendNotificationRequest(vendor, process);
                }
            }
            else
            {
                // A New was recorded earlier, so the requested type is sent unchanged.
                SendNotificationRequest(vendor, process);
            }

            logger.DebugFormat("Processed for vendor: {0} (ID={1})...", vendor.Application, vendor.Id);
        }

        /// <summary>
        /// Sends one notification under a fresh logging session and returns whether the service
        /// reported success. Exceptions, such as an unsupported StUF version, propagate after the
        /// finally block runs.
        /// </summary>
        public bool SendNotificationRequest(Vendor vendor, SendCaseNotificationTypeDto notificationType)
        {
            string sessionId;
            bool isMessageSent = false;
            // The "N" format gives 32 hex digits without hyphens. Placing the value in
            // LogicalThreadContext tags every log line written during this send.
            sessionId = Guid.NewGuid().ToString("N");
            LogicalThreadContext.Properties["SessionId"] = sessionId;
            try
            {
                bool isMessageExcluded = ExcludedMessage(vendor, NewCase, notificationType);
                if (!isMessageExcluded)
                {
                    logger.DebugFormat("Sending request for OrganisationType='{0}' Application='{1}' StUFVersion='{2}' SessionID='{3}'", vendor.OrganizationType, vendor.Application, vendor.StUFVersion, sessionId);
                    switch (vendor.StUFVersion)
                    {
                        case "0310":
                            isMessageSent = SendNotificationRequest0310(vendor, notificationType);
                            break;
                        case "0310LZ":
                            {
                                bool skipRoleCheckForMOLZMessages = ConfigurationSettingManager.GetBoolValue("SkipRoleCheckForMOLZMessages", false);
                                // "0310LZ" vendors are notified only when the case has persons and
                                // either the skip setting is true or some person holds the
                                // Initiator role; null persons and roles are tolerated by the ?.
                                // checks.
                                if ((NewCase.PersonList != null && NewCase.PersonList.Any()) && (skipRoleCheckForMOLZMessages || NewCase.PersonList.Exists(n => n?.Role?.Type == RoleType.Initiator)))
                                {
                                    isMessageSent = SendNotificationRequest0310(vendor, notificationType);
                                }
                                else
                                {
                                    logger.Debug("The notification is ignored because there is no Citizen linked or Citizen is not in the initiator role.");
                                }
                                break;
                            }
                        default:
                            // An unknown or null StUFVersion stops the send with BE300001, naming
                            // the vendor's organization.
                            throw new StUFZKNBusinessException("BE300001", new string[] { vendor.Organization });
                    }
                }
                // An excluded New also counts as processed, so later Update and Delete
                // notifications are not turned back into New or dropped for this vendor.
                if (notificationType == SendCaseNotificationTypeDto.New && (isMessageExcluded || isMessageSent))
                {
                    DbUtility.SetCaseProcessStatus(NewCase, vendor.Id);
                }
            }
            finally
            {
                // Runs even on failure, linking the session's logged messages to the case number
                // and external id before the session property is cleared.
                StUFZKNMessageLogger.UpdateMessageLogDetails(sessionId, NewCase.Number, NewCase.ExternalId);
                LogicalThreadContext.Properties["SessionId"] = null;
            }
            return isMessageSent;
        }

        /// <summary>
        /// Returns true when the vendor opts out of deletes or when the request initiator or the
        /// case's last modifier appears in the vendor's exclude list.
        /// </summary>
        private bool ExcludedMessage(Vendor vendor, CaseDto caseDto, SendCaseNotificationTypeDto notificationType)
        {
            bool isMessageExcluded = false;
            logger.Debug("Verifing whether the message should be skipped....");
            if (notificationType == SendCaseNotificationTypeDto.Delete && !vendor.SendDeleteNotifications)
            {
                logger.DebugFormat("Vendor has disabled the delete notification. This message is skipped.");
                isMessageExcluded = true;
            }
            // Skipped when the delete opt-out already excluded the message.
            if (!string.IsNullOrEmpty(vendor.Exclude) && !isMessageExcluded)
            {
                logger.DebugFormat("Excluded systems\\users = {0}", vendor.Exclude);
                logger.DebugFormat("Case is LastModifiedBy = {0}", caseDto.LastModifiedBy);
                logger.DebugFormat("Request is initiatedBy = {0}", RequestMessage.InitiatedBy);
                // The list is split on ';' with empty entries dropped and matched ignoring case.
                // With Exclude "sysA;userB" and LastModifiedBy "USERB", the message is skipped.
                if (vendor.Exclude.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries)
                                    .Any(x => string.Equals(x, RequestMessage.InitiatedBy, StringComparison.InvariantCultureIgnoreCase) || string.Equals(x, caseDto.LastModifiedBy, StringComparison.InvariantCultureIgnoreCase)))
                {
                    logger.DebugFormat("System\\Users details are in excluded list. This message is skipped.");
                    isMessageExcluded = true;
                }
            }
            return isMessageExcluded;
        }
        /// <summary>
        /// Maps the notification type onto 0310 requests. New and Update return the service result;
        /// a Delete is sent but always returns false, so it is never recorded as processed.
        /// </summary>
        private bool SendNotificationRequest0310(Vendor vendor, SendCaseNotificationTypeDto notificationType)
        {
            bool isRequestSend = false;
            if (notificationType == SendCaseNotificationTypeDto.New)
            {
                isRequestSend = SendNewCaseRequest0310(vendor);
            }
            else if (notificationType == SendCaseNotificationTypeDto.Update)
            {
                // For a web vendor, a case changing from published to unpublished also gets a
                // delete request first. Both old and new IsPublished values must be known.
                if (OldCase.IsPublished.HasValue && NewCase.IsPublished.HasValue
                    && string.Compare(vendor.OrganizationType.ToString(),
                     "Web", StringComparison.InvariantCultureIgnoreCase) == 0
                     && (((!NewCase.IsPublished.Value) && OldCase.IsPublished.Value)))
                {
                    SendDeleteCaseRequest0310(vendor);
                }

                // A web vendor seeing a case change from unpublished to published gets a new-case
                // request before the update.
                if (OldCase.IsPublished.HasValue && NewCase.IsPublished.HasValue
                     && string.Compare(vendor.OrganizationType.ToString(),
                     "Web", StringComparison.InvariantCultureIgnoreCase) == 0
                      && ((NewCase.IsPublished.Value && (!(OldCase.IsPublished.Value)))))
                {
                    isRequestSend = SendNewCaseRequest0310(vendor);
                }
                // The update request is always sent for Update, and its result replaces any result
                // from the new-case request above.
                isRequestSend = SendUpdateCaseRequest0310(vendor);
            }
            else if (notificationType == SendCaseNotificationTypeDto.Delete)
            {
                SendDeleteCaseRequest0310(vendor);
            }

            return isRequestSend;
        }

        /// <summary>
        /// Wraps NewCase in a 0310 new-case request and returns the service's success flag.
        /// </summary>
        private bool SendNewCaseRequest0310(Vendor vendor)
        {
            logger.Debug("NewCaseHandler.SendRequest0310(CaseChangeRequest): Start");
            NewCaseRequest0310 newCaseRequest0310 = new NewCaseRequest0310();
            newCaseRequest0310.NewCase = NewCase;
            SetSenderDetail(newCaseRequest0310, vendor);
            var result = SendNotification.SendNewCaseNotification(newCaseRequest0310);
            logger.Debug("NewCaseHandler.SendRequest0310(CaseChangeRequest): End");
            return result;
        }

        /// <summary>
        /// Carries both the new and the old case, so the service can compare the two states.
        /// </summary>
        private bool SendUpdateCaseRequest0310(Vendor vendor)
        {
            logger.Debug("CaseChangeHandler.SendRequest0310(CaseChangeRequest,SystemEntity): Start");
            ChangedCaseRequest0310 changedCaseRequest0310 = new ChangedCaseRequest0310();
            changedCaseRequest0310.NewCase = NewCase;
            changedCaseRequest0310.OldCase = OldCase;
            SetSenderDetail(changedCaseRequest0310, vendor);
            var result = SendNotification.SendUpdateCaseNotification(changedCaseRequest0310);
            logger.Debug("CaseChangeHandler.SendRequest0310(CaseChangeRequest,SystemEntity): End");
            return result;
        }

        /// <summary>
        /// The service's result, if any, is not read, so deletes report nothing back to the caller.
        /// </summary>
        private void SendDeleteCaseRequest0310(Vendor vendor)
        {
            logger.Debug("DeleteCaseHandler.SendRequest0310(CaseChangeRequest,SystemEntity): Start");
            DeleteCaseRequest0310 deleteCaseRequest0310 = new DeleteCaseRequest0310();
            deleteCaseRequest0310.NewCase = NewCase;
            SetSenderDetail(deleteCaseRequest0310, vendor);
            SendNotification.SendDeleteCaseNotification(deleteCaseRequest0310);
            logger.Debug("DeleteCaseHandler.SendRequest0310(CaseChangeRequest,SystemEntity): End");
        }

        /// <summary>
        /// Fills the correlation id from the incoming request, the sender identity and the target
        /// vendor. A null request is left untouched.
        /// </summary>
        private void SetSenderDetail(CaseRequest0310 caseRequest0310, Vendor vendor)
        {
            logger.Debug("SetSenderDetail: Start");
            if (caseRequest0310 != null)
            {
                caseRequest0310.CorrelationId = RequestMessage.CorrelationId;
                // A JOINSamen vendor sends with the customer id from metadata and its own
                // JOINEnvironment. Every other vendor uses the back-office sender settings from
                // configuration.
                if (vendor is JOINSamen)
                {
                    JOINSamen joinSamenVendor = vendor as JOINSamen;
                    caseRequest0310.SenderOrganization = ConfigurationSettingManager.Metadata.CustomerId;
                    caseRequest0310.SenderApplication = joinSamenVendor.JOINEnvironment;
                }
                else
                {
                    caseRequest0310.SenderOrganization = ConfigurationSettingManager.GetStringValue("SenderOrganizationBackOffice");
                    caseRequest0310.SenderApplication = ConfigurationSettingManager.GetStringValue("SenderApplicationBackOffice");
                }
                caseRequest0310.Vendor = vendor;
            }
            logger.Debug("SetSenderDetail: End");
        }
    }
}
