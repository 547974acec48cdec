/*
 * Imports back-dated messages from the file system once, and only while
 * StufzknOldMsgProcessedTimestamp is empty. For each integration named "StUFZKN", it reads request
 * and response XML files from each module's Incoming and Outgoing folders. Requests are paired
 * with responses by SessionId, and the resulting message logs are saved together. Afterwards the
 * timestamp is set, so later calls do nothing.
 */
using log4net;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Models;
using Dorneno.Integrations.Base.Dtos;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Dorneno.Integrations.Admin.Background
{
    public class OldMessageProcessor
    {
        static ILog logger = LogManager.GetLogger(typeof(OldMessageProcessor));

        public void Process()
        {
            try
            {
                using (var context = new ServiceContext())
                {
                    var service = new MessageManagerService(context);
                    var integrationService = new IntegrationService(context);
                    // Setting the timestamp at the end makes this a one-time import. Any exception
                    // before that point leaves the timestamp empty, so the next call retries the
                    // whole import.
                    if (string.IsNullOrEmpty(service.StufzknOldMsgProcessedTimestamp))
                    {
                        var installPath = string.Empty;
                        var guId = string.Empty;
                        logger.InfoFormat($"Start processing/inserting back dated messages from file system..");
                        var totalMessages = new List<MessageLog>();
                        // The name match is exact and case-sensitive.
                        var integrations = integrationService.GetIntegrations().Where(i => i.Name.Equals("StUFZKN")).ToList();
                        foreach (var integration in integrations)
                        {
                            installPath = integration.InstallPath;
                            guId = integration.GUID;
                            var modules = service.GetModuleByProductId(integration.IntegrationId);
                            var requests = new List<MessageDto>();
                            var responses = new List<MessageDto>();
                            foreach (var module in modules)
                            {
                                if (!string.IsNullOrWhiteSpace(installPath) && !string.IsNullOrWhiteSpace(module.MessageLogPath))
                                {
                                    logger.DebugFormat("Getting Messages for {0} ", module.Name);
                                    // For a server module (IsServer == 1), requests come from
                                    // <install>\<log path>\Incoming and responses from
                                    // <install>\<log path>\Outgoing. For a client module the two
                                    // folders are swapped.
                                    var serverMessagePath = installPath + "\\" + module.MessageLogPath + (module.IsServer == 1 ? "\\Incoming" : "\\Outgoing");
                                    var clientMessagePath = installPath + "\\" + module.MessageLogPath + (module.IsServer == 1 ? "\\Outgoing" : "\\Incoming");
                                    // Requests and responses from every module of one integration
                                    // are gathered into shared lists, so the SessionId pairing can
                                    // match across modules.
                                    requests.AddRange(GetMessages(serverMessagePath, module.ShortName));
                                    responses.AddRange(GetMessages(clientMessagePath, module.ShortName));
                                }
                            }
                            var messages = PrepareMessageLog(requests, responses);
                            foreach (var message in messages)
                            {
                                // Every log built for this integration gets the integration's
                                // GUID, replacing whatever PrepareMessageLog copied from the
                                // request.
                                message.InstanceId = guId;
                                totalMessages.Add(message);
                            }
                        }
                        service.SaveMessageLogs(totalMessages);
                        // The timestamp is written only after the save, in yyyyMMddHHmmss form.
                        service.StufzknOldMsgProcessedTimestamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        logger.InfoFormat($"End processing/inserting back dated messages");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Error : {0}", ex.ToString());
            }
        }

        private List<MessageLog> PrepareMessageLog(List<MessageDto> requests, List<MessageDto> responses)
        {
            var messageLogs = new List<MessageLog>();
            logger.Info("Preparing message logs using request and response messages ");
            foreach (var request in requests)
            {
                // The first response with the same SessionId is used. A request with no match gets
                // a null ResponseTimeStamp and a null Status.
                var response = responses.FirstOrDefault(r => r.SessionId.Equals(request.SessionId));
                var messageLog = new MessageLog
                {
                    SessionId = request.SessionId,
                    InstanceId = request.InstanceId,
                    TimeStamp = request.TimeStamp,
                    ResponseTimeStamp = response?.TimeStamp,
                    ModuleId = request.ModuleId,
                    Status = (response == null) ? (int?)null : (int)response.Status
                };
                messageLogs.Add(messageLog);
            }
            return messageLogs;
        }

        private List<MessageDto> GetMessages(string serverMessagePath, string moduleId)
        {
            logger.DebugFormat("Getting Messages from {0} ", serverMessagePath);
            var messages = GetOldMessages(serverMessagePath);
            // ModuleId is the module's ShortName, not its Name.
            messages.ForEach(x => x.ModuleId = moduleId);
            return messages;
        }

        private List<MessageDto> GetOldMessages(string path)
        {
            var messages = new List<MessageDto>();
            if (Directory.Exists(path))
            {
                // Only .xml files one directory level below the path are read; files directly in
                // the path are ignored.
                foreach (var dir in Directory.GetDirectories(path))
                {
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                    {
                        try
                        {
                            var fileName = Path.GetFileNameWithoutExtension(file);
                            MessageDto message = null;
                            if (TryParseFileName(fileName, out message))
                            {
                                // Every parsed file is added, whatever its type. The type only
                                // decides which path property is set and whether sender and
                                // receiver are read from the XML.
                                if (string.Compare(message.MessageType, "request", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    message.RequestMessagePath = file;
                                    SetSystem(message, file);
                                }
                                else
                                {
                                    message.ResponseMessagePath = file;
                                }
                                messages.Add(message);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing file is logged and skipped, and the loop moves on to the
                            // next one.
                            logger.Error(ex);
                        }
                    }
                }
            }
            return messages;
        }

        private static void SetSystem(MessageDto message, string filePath)
        {
            try
            {
                SystemDto[] systemDto = null;
                var doc = XElement.Parse(File.ReadAllText(filePath), LoadOptions.PreserveWhitespace);
                if (MessageHelper.TryGetSystems(doc, out systemDto))
                {
                    message.Sender = systemDto[0];
                    message.Receiver = systemDto[1];
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private bool TryParseFileName(string fileName, out MessageDto message)
        {
            var result = false;
            message = new MessageDto();
            try
            {

                // The name pattern is <type>-Request|Response|Fault-<32 characters>-<18 digits>.
                // Split('-') assumes there are no other hyphens: a hyphen in the leading part or
                // in the 32-character id shifts the fields read by index.
                if (Regex.IsMatch(fileName, @"^(.)+[-](Request|Response|Fault)[-](.){32}[-](\d){18}$", RegexOptions.IgnoreCase))
                {
                    var split = fileName.Split('-');
                    message.StUFType = split[0];
                    message.MessageType = split[1];
                    message.SessionId = split[2];
                    message.TimeStamp = split[3];
                    // MessageType keeps the casing from the file name.
                    message.Status = GetStatus(message.MessageType);
                    result = true;
                }

                if (!result)
                    logger.InfoFormat("File: {0} is invalid", fileName);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// The match is case-sensitive. Only "Response" gives Succeeded and only "Fault" gives
        /// Failed; "Request", or a lowercase "response", gives Pending.
        /// </summary>
        private MessageStatus GetStatus(string messageType)
        {
            var status = MessageStatus.Pending;
            switch (messageType)
            {
                case "Response":
                    status = MessageStatus.Succeeded;
                    break;
                case "Fault":
                    status = MessageStatus.Failed;
                    break;
            }
            return status;
        }
    }
}
