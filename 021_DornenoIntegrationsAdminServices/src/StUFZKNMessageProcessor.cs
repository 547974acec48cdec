/*
 * Resends a stored notification message to the vendor for its receiving application, then records
 * the case for that vendor in a database table. ResendNotificationMessage builds the send
 * parameters, finds the receiver application and its vendor, and picks the endpoint from the
 * message type. It then sends, updates the previous message's status, and on success inserts a
 * CaseStatus row unless one exists. Errors inside the try are logged and turn into a false result.
 * A new session id tags the log lines for the whole run.
 */
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Utility;
using Dorneno.Integrations.Base;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using log4net;
using log4net.Util;
using System;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Services
{
    public class StUFZKNMessageProcessor : MessageReprocessorBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(StUFZKNMessageProcessor));

        public StUFZKNMessageProcessor(ServiceContext context) : base(context)
        {

        }

        public bool ResendNotificationMessage(MessageDto msg, XElement msgContent)
        {
            bool isSent = false;
            // The "N" format gives 32 hex digits without dashes. Storing it in the log4net logical
            // thread context puts it on every log line of this resend; it is cleared after the
            // catch.
            string sessionId = Guid.NewGuid().ToString("N");
            LogicalThreadContext.Properties["SessionId"] = sessionId;

            MessageParams messageParams = BuildMessageParams(msg, msgContent, sessionId);
            logger.DebugFormat("Resending notification with sessionId : {0}", messageParams.SessionId);
            try
            {
                logger.DebugFormat("Getting Reciever application from message");
                var application = GetReceiverApplication(msg, msgContent);

                logger.DebugFormat("Getting vendor settings...:{0}", application);
                var vendor = GetVendor(messageParams.Integration, application);

                messageParams.CertificatePassword = vendor.CertificatePassword;
                messageParams.CertificatePath = vendor.CertificateLocation;
                messageParams.ModifyTimestampBasedfields = true;
                messageParams.LogMessage = true;
                messageParams.ServiceUrl = vendor.SubscriberEndPoint;
                   
                // Most messages go to the vendor's SubscriberEndPoint, but a message whose type
                // upper-cases to "OVERDRAGENZAAK_DI01" goes to HandoverCaseUrl. The comparison
                // uses ToUpper, so case in the stored type does not matter.
                if (messageParams.Msg.StUFType.ToUpper() == "OVERDRAGENZAAK_DI01")
                    messageParams.ServiceUrl = vendor.HandoverCaseUrl;

                isSent = SendMessage(messageParams);

                // The previous message's status is updated whether or not the send succeeded, but
                // only a successful send records the case status.
                bool isUpdated = UpdatePrevMessageStatus(messageParams);

                if(isSent)
                {
                    var configurationSettingManager = MessageProcessorHelper.GetConfigurations(messageParams.Integration);
                    // The case id is UniqueId2 if it is non-empty, else UniqueId1, else the
                    // identificatie read from the message XML. For example, an empty UniqueId2 and
                    // a UniqueId1 of "Z-7" give "Z-7".
                    var caseUniqueId = !string.IsNullOrEmpty(msg.UniqueId2) ? msg.UniqueId2 : !string.IsNullOrEmpty(msg.UniqueId1) ? msg.UniqueId1 : GetCaseUniqueId(msgContent);
                    UpdateCaseStatus(caseUniqueId, vendor.Id, messageParams.Integration.GUID, configurationSettingManager);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            LogicalThreadContext.Properties["SessionId"] = null;
            return isSent;
        }

        private string GetCaseUniqueId(XElement doc)
        {
            string caseUniqueId = string.Empty;
            try
            {                
                // Takes the first identificatie element in the message's namespace anywhere in the
                // document, trimmed. An empty string comes back when it is missing or blank, and
                // UpdateCaseStatus then skips the insert.
                var caseIdentificatie = doc.Descendants(XName.Get("identificatie", "http://www.egem.nl/StUF/sector/zkn/0310")).FirstOrDefault();
                if (caseIdentificatie != null && !string.IsNullOrWhiteSpace(caseIdentificatie.Value))
                {
                    caseUniqueId = caseIdentificatie.Value.Trim();                    
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);                
            }
            return caseUniqueId;
        }

        /// <summary>
        /// The application stored on the message wins; the message content is parsed only when it
        /// is absent. Finding none throws, which makes the resend return false.
        /// </summary>
        private string GetReceiverApplication(MessageDto msg, XElement msgContent)
        {
            string app;
            if (msg.Receiver != null && !string.IsNullOrWhiteSpace(msg.Receiver.Application)) app = msg.Receiver.Application;
            else
            {
                logger.Debug("Reading Application from Request File");
                app = MessageProcessorHelper.GetReceiverApplication(msgContent);
            }

            if (string.IsNullOrWhiteSpace(app)) throw new Exception("Receiver.Application not found for the request.");
            return app;
        }

        private Vendor GetVendor(Models.Integration integration, string application)
        {
            // Vendor matching uses exact, case-sensitive string equality on Application, and the
            // first match wins.
            Vendor vendor = MessageProcessorHelper.GetConfigurations(integration)
                                   .GetVendors()
                                   .FirstOrDefault(x => x.Application == application);
            if (vendor == null) throw new Exception("No Vendor found for Application='" + application + "'");
            logger.DebugFormat("Vendor found, SubscriberEndPoint is : '{0}' and Application is : '{1}'", vendor.SubscriberEndPoint, vendor.Application);
            return vendor;
        }

        private void UpdateCaseStatus(string caseId, string vendorId, string instanceId, IConfigurationSettingManager configurationSettingManager)
        {
            try
            {
                // All three ids are required; if any is missing the method only logs and returns.
                if (string.IsNullOrEmpty(caseId) || string.IsNullOrEmpty(vendorId) || string.IsNullOrEmpty(instanceId))
                {
                    logger.Error("Could not update CaseStatus in StUFZKN database as one of the value among caseId/vendorId/instanceId is empty.");
                    return;
                }
                logger.Debug("Updating CaseStatus for CaseId:'" + caseId + "' SystemId:'" + vendorId + " and InstanceId:'" + instanceId + "'");
                //establish db connection with the StUFZKN DB.
                string connectionString = ConnectionStringProvider.GetIntegrationDBConnectionString(configurationSettingManager);
                IDBContext dbContext = DBContextFactory.GetDbContext(connectionString);
                if (dbContext != null)
                {
                    // Each value has its single quotes doubled before it goes into a quoted SQL
                    // literal, so O'Brien becomes O''Brien and the literal still ends where
                    // intended.
                    string safeCaseId = EscapeSqlValue(caseId);
                    string safeVendorId = EscapeSqlValue(vendorId);
                    string safeInstanceId = EscapeSqlValue(instanceId);
                    //insert record in the StUFZKN CaseStatus table if it dont exists.
                    string insertCommand = $"INSERT INTO CaseStatus(CaseId,SystemId,InstanceId)" +
                        $"SELECT '{safeCaseId}', '{safeVendorId}', '{safeInstanceId}' " +
                        $"WHERE NOT EXISTS(SELECT 1 FROM CaseStatus WHERE CaseId = '{safeCaseId}' AND SystemId = '{safeVendorId}' AND InstanceId = '{safeInstanceId}')";
                    // The NOT EXISTS guard makes repeated resends insert at most one row per id
                    // triple; a later resend affects zero rows and logs that the record exists.
                    int rowAffected = dbContext.ExecuteNonQuery(insertCommand);
                    if (rowAffected > 0)
                        logger.Debug("Record added for CaseId:'" + caseId + "' SystemId:'" + vendorId + " and InstanceId:'" + instanceId + "'");
                    else
                        logger.Debug("Record already exists.");
                }
            }
            catch (Exception ex)
            {
                logger.Error($"Failed to add record in CaseStatus. Error:{ex}");
            }
        }

        private static string EscapeSqlValue(string value)
        {
            return value.Replace("'", "''");
        }
    }

}
