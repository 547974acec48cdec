/*
 * Receives raw case and document notifications from the bus and delays them with one-shot timers.
 * Each message is serialized and written as an event row, and a timer starts only when no cache
 * key for the item shows one already pending. When the timer fires, the stored row and its cache
 * key are removed. The row's message is then turned into a final request and run synchronously
 * through HandleSendNotification or HandleSendDocumentNotification. File ids with pending timers
 * are kept in a cached list under the message's DocumentKey, so a document's final request can
 * list them in ExcludeFiles. Two static locks guard these steps: one for the event rows and cache
 * keys, one for the file lists.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Handler.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

using SendCaseNotificationTypeDto = Dorneno.Integrations.Base.Dtos.SendCaseNotificationTypeDto;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    /// <summary>
    /// Rebus dispatches both message types to this handler through IHandleMessages.
    /// </summary>
    public class SendNotificationHandlerInit : IHandleMessages<SendCaseNotificationRequest>, IHandleMessages<SendDocumentNotificationRequest>
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(SendNotificationHandlerInit));
        /// <summary>
        /// Static, so it is shared by all handler instances and timer threads. It keeps writing an
        /// event row and starting its timer apart from an elapsing timer reading and deleting that
        /// row.
        /// </summary>
        private static readonly object eventLock = new object();
        /// <summary>
        /// Guards the read-modify-write of the cached file id list for each DocumentKey.
        /// </summary>
        private static readonly object filesLock = new object();
        /// <summary>
        /// Initializes a new instance of the <see cref="SendNotificationHandlerInit"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public SendNotificationHandlerInit(IBus bus)
        {
            Bus = bus;
        }
        /// <summary>
        /// Gets or sets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus { get; set; }
        private IDBUtility dbUtility;
        /// <summary>
        /// Gets or sets the database utility.
        /// </summary>
        /// <value>
        /// The database utility.
        /// </value>
        public IDBUtility DbUtility
        {
            get
            {
                // Created on first read unless assigned through the setter.
                return dbUtility ?? (dbUtility = new DBUtility(SQLDBFactory.GetInstance()));
            }

            set
            {
                dbUtility = value;
            }
        }
        private ConfigurationSettingManager configurationSettingManager;
        /// <summary>
        /// Gets or sets the configuration setting manager.
        /// </summary>
        /// <value>
        /// The configuration setting manager.
        /// </value>
        public ConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // Falls back to BootStraper's static manager on first read.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }
            set
            {
                configurationSettingManager = value;
            }
        }
        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SendCaseNotificationRequest message)
        {
            logger.Debug("Handle(SendCaseNotificationRequest): Starts");
            try
            {
                // Errors while storing the event or starting the timer are logged and sent through
                // ExceptionTransmitter with the message's CorrelationId. The method then returns
                // without rethrowing.
                SetCaseNotitifcationTimer(message);
            }
            catch (Exception ex)
            {
                logger.Error("Error occurred !", ex);
                await ExceptionTransmitter.TransmitException(Bus, message.CorrelationId, ex);
            }

            logger.Debug("Handle(SendCaseNotificationRequest): Ends");
        }
        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SendDocumentNotificationRequest message)
        {
            logger.Debug("Handle(SendDocumentNotificationRequest): Starts");
            try
            {
                // Errors raised later, when the timer elapses, run on the timer's thread and do
                // not pass through this catch.
                SetDocumentNotificationTimer(message);
            }
            catch (Exception ex)
            {
                logger.Error("Error occurred !", ex);
                await ExceptionTransmitter.TransmitException(Bus, message.CorrelationId, ex);
            }

            logger.Debug("Handle(SendDocumentNotificationRequest): Ends");
        }

        /// <summary>
        /// Sets the case notitifcation timer.
        /// </summary>
        /// <param name="message">The message.</param>
        private void SetCaseNotitifcationTimer(SendCaseNotificationRequest message)
        {
            string serliazedMessage = string.Empty;
            logger.DebugFormat("Received notification for Case Identifier {0}", message.NewCase.ExternalId);
            // The whole message, including NewCase and OldCase, is serialized. That stored text is
            // what the timer later deserializes and forwards.
            serliazedMessage = Serializer.Serialize(message);
            if (!string.IsNullOrWhiteSpace(message.NewCase.ExternalId))
            {
                lock (eventLock)
                {
                    // Case keys include the change type, so different change types for the same
                    // case run separate timers. Example: id "C1" with PropertiesUpdated uses the
                    // cache key "C1CasePropertiesUpdated".
                    SetTimer(message.NewCase.ExternalId, message.ChangeType.ToString(), "Case", serliazedMessage);
                }
            }
            else
            {
                logger.Debug("Empty identifier");
            }
        }
        /// <summary>
        /// Sets the document notification timer.
        /// </summary>
        /// <param name="message">The message.</param>
        private void SetDocumentNotificationTimer(SendDocumentNotificationRequest message)
        {
            string serliazedMessage = string.Empty;
            if (!string.IsNullOrWhiteSpace(message.NewDocument.UniqueId))
            {

                // The type name is checked for "FILE" case-insensitively. For example FileUnlinked
                // maps to File and Deleted maps to Document.
                string itemType = message.ChangeType.ToString().ToUpperInvariant().Contains("FILE") ? "File" : "Document";
                logger.DebugFormat("Received notification for {0} Identifier {1} EventType : {2}", itemType, message.NewDocument.UniqueId, message.ChangeType);

                if (string.Compare(itemType, "FILE", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // If the pending stored event for this file is FileParentChanged, a
                    // FilePropertiesUpdated message is promoted to FileParentChanged. That way the
                    // row rewritten below still carries the parent change.
                    if (message.ChangeType == SendCaseNotificationTypeDto.FilePropertiesUpdated)
                    {
                        Event eventDetails = DbUtility.GetEventDetails(message.NewDocument.UniqueId, itemType, "");
                        if (eventDetails != null && Enum.TryParse(eventDetails.EventType, out SendCaseNotificationTypeDto eventType))
                        {
                            if (eventType == SendCaseNotificationTypeDto.FileParentChanged)
                            {
                                message.ChangeType = SendCaseNotificationTypeDto.FileParentChanged;
                            }
                        }
                    }
                }
                else
                {
                    // A document message records the file ids that currently have pending timers
                    // before it is serialized, so the stored message carries them.
                    SetFilesToBeExcluded(message);
                }
                // Serialized after the promotion and the exclusion step so both changes are
                // stored.
                serliazedMessage = Serializer.Serialize(message);
                logger.DebugFormat("DocumentKey is {0}", message.DocumentKey);
                if (string.Compare(itemType, "FILE", StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(itemType, "Document", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    lock (eventLock)
                    {
                        // The row write and the timer start happen under one eventLock. An
                        // elapsing timer therefore cannot read or delete the row between these two
                        // steps.
                        DbUtility.SetEventDetails(message.NewDocument.UniqueId, message.ChangeType.ToString(), itemType, serliazedMessage);
                        SetDocumentTimer(message.NewDocument.UniqueId, message.DocumentKey, itemType);
                    }

                }

            }
            else
            {
                logger.Debug("Empty identifier");
            }
        }

        /// <summary>
        /// Sets the timer.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        private void SetTimer(string uniqueId, string changeType, string itemType, string serliazedMessage)
        {
            SendNotificationTimer sendNotificationTimer = null;
            // The event row is written for every message. A new timer starts only when the cache
            // has no entry for identifier plus item type plus change type.
            DbUtility.SetEventDetails(uniqueId, changeType, itemType, serliazedMessage);
            logger.DebugFormat("Getting it from cache for Identifier " + uniqueId + ", item type " + itemType + " and change type " + changeType);
            if (string.IsNullOrWhiteSpace(Cache.GetCache<string>(uniqueId + itemType + changeType)))
            {
                logger.DebugFormat("Timer started for {0} Identifier {1} and change type {2}", itemType, uniqueId, changeType);
                // Case items use SendCaseNotificationTimerInterval and all others use
                // SendDocumentNotificationTimerInterval, both defaulting to 20000 ms.
                sendNotificationTimer = new SendNotificationTimer(string.Compare(itemType, "Case", true) == 0 ? ConfigurationSettingManager.GetIntegerValue("SendCaseNotificationTimerInterval", 20000) : ConfigurationSettingManager.GetIntegerValue("SendDocumentNotificationTimerInterval", 20000));
                sendNotificationTimer.ChangeType = changeType;
                sendNotificationTimer.Identifier = uniqueId;
                sendNotificationTimer.ItemType = itemType;
                // With AutoReset false, the timer fires a single time.
                sendNotificationTimer.AutoReset = false;
                if (string.Compare(itemType, "Case", true) == 0)
                {
                    sendNotificationTimer.Elapsed += new ElapsedEventHandler(SendCaseNotificationTimer_Elapsed);
                }
                else
                {
                    sendNotificationTimer.Elapsed += new ElapsedEventHandler(SendDocumentNotificationTimer_Elapsed);
                }
                logger.DebugFormat("Set it in cache for Identifier " + uniqueId + ", item type " + itemType + " and change type " + changeType);
                // The cache key is set before the timer is enabled. A message arriving meanwhile
                // sees the key and starts no second timer.
                Cache.SetCache<string>(uniqueId + itemType + changeType, uniqueId);
                sendNotificationTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Sets the document timer.
        /// </summary>
        /// <param name="uniqueId">Unique Id</param>
        /// <param name="documentKey">The document key.</param>
        /// <param name="itemType">Item type</param>
        private void SetDocumentTimer(string uniqueId, string documentKey, string itemType)
        {
            SendNotificationTimer sendNotificationTimer = null;
            // Document and file keys leave out the change type, so all change types for one id
            // share a single timer. Example: "D1Document". The timer reads whichever row is stored
            // when it fires.
            var cachedValue = Cache.GetCache<string>(uniqueId + itemType);
            logger.DebugFormat("Id found in cache for {0} is {1}", itemType, cachedValue);
            if (string.IsNullOrWhiteSpace(cachedValue))
            {
                logger.DebugFormat("Timer started for {0} Identifier {1}", itemType, uniqueId);
                var notificationInterval = string.Compare(itemType, "Case", StringComparison.OrdinalIgnoreCase) == 0 ? ConfigurationSettingManager.GetIntegerValue("SendCaseNotificationTimerInterval", 20000) : ConfigurationSettingManager.GetIntegerValue("SendDocumentNotificationTimerInterval", 20000);
                // A configured 0 is replaced by 20000, because System.Timers.Timer rejects an
                // interval of zero.
                if (notificationInterval == 0)
                { notificationInterval = 20000; }
                sendNotificationTimer = new SendNotificationTimer(notificationInterval);

                sendNotificationTimer.Identifier = uniqueId;
                sendNotificationTimer.ItemType = itemType;


                sendNotificationTimer.Elapsed += new ElapsedEventHandler(SendDocumentNotificationTimer_Elapsed);
                sendNotificationTimer.AutoReset = false;
                Cache.SetCache<string>(uniqueId + itemType, uniqueId);
                // A file id is added to its document's list only when its timer starts. A document
                // timer that fires meanwhile will then exclude this file.
                if (string.Compare(itemType, "FILE", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    lock (filesLock)
                    {
                        var files = Cache.GetCache<System.Collections.Generic.List<string>>(documentKey) ?? new System.Collections.Generic.List<string>();
                        files.Add(sendNotificationTimer.Identifier);
                        Cache.SetCache<System.Collections.Generic.List<string>>(documentKey, files);
                    }
                }

                sendNotificationTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Sends the case notification timer elapsed.
        /// </summary>
        private void SendCaseNotificationTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendNotificationTimer timerObject = sender as SendNotificationTimer;
            logger.DebugFormat("The Timer elapsed event for Identifier {0} ItemType {1} ChangeType {2} was raised at {3}", timerObject.Identifier, timerObject.ItemType, timerObject.ChangeType, e.SignalTime);
            // The lock object is the string cached under the timer's key, which is the identifier
            // that SetTimer stored there.
            lock (Dorneno.Integrations.Common.Caching.Cache.GetCache<string>(timerObject.Identifier + timerObject.ItemType + timerObject.ChangeType))
            {
                logger.DebugFormat("The Timer elapsed event for Identifier {0} was raised at {1}", timerObject.Identifier, e.SignalTime);
                timerObject.Enabled = false;
                Event eventDetails;
                lock (eventLock)
                {
                    // Reading, removing the cache key and deleting the row happen together under
                    // eventLock. A message arriving after this starts a fresh timer, while the
                    // final request below is sent outside the lock.
                    eventDetails = DbUtility.GetEventDetails(timerObject.Identifier, timerObject.ItemType, timerObject.ChangeType);
                    Cache.RemoveCache<string>(timerObject.Identifier + timerObject.ItemType + timerObject.ChangeType);
                    DbUtility.DeleteEventDetails(timerObject.Identifier, eventDetails.ItemType, timerObject.ChangeType);
                }
                SendCaseNotificationRequest caseNotificationRequest = Serializer.Deserialize<SendCaseNotificationRequest>(eventDetails.Message);
                if (caseNotificationRequest != null)
                {
                    SendFinalCaseNotificationRequest sendFinalCaseNotificationRequest = new SendFinalCaseNotificationRequest();
                    sendFinalCaseNotificationRequest.CorrelationId = caseNotificationRequest.CorrelationId;
                    sendFinalCaseNotificationRequest.NewCase = caseNotificationRequest.NewCase;
                    sendFinalCaseNotificationRequest.OldCase = caseNotificationRequest.OldCase;
                    sendFinalCaseNotificationRequest.InitiatedBy = caseNotificationRequest.InitiatedBy;
                    // The change type comes from the stored row's EventType, parsed
                    // case-insensitively, and not from the timer.
                    sendFinalCaseNotificationRequest.ChangeType = (SendCaseNotificationTypeDto)Enum.Parse(typeof(SendCaseNotificationTypeDto), eventDetails.EventType, true);
                    
                    logger.DebugFormat("Sending request to case notification handler");
                    HandleSendNotification objHandleSendNotification = new HandleSendNotification();
                    // Blocks the timer thread until the final case handler has finished.
                    objHandleSendNotification.Handle(sendFinalCaseNotificationRequest).GetAwaiter().GetResult();
                    timerObject.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sends the document notification timer elapsed.
        /// </summary>
        private void SendDocumentNotificationTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendNotificationTimer timerObject = sender as SendNotificationTimer;
            lock (Dorneno.Integrations.Common.Caching.Cache.GetCache<string>(timerObject.Identifier + timerObject.ItemType))
            {
                logger.DebugFormat("The Timer elapsed event for Identifier {0} was raised at {1}", timerObject.Identifier, e.SignalTime);
                timerObject.Enabled = false;
                Event eventDetails;
                lock (eventLock)
                {
                    // Uses the same empty change type for the lookup that
                    // SetDocumentNotificationTimer passes when checking the pending file event.
                    eventDetails = DbUtility.GetEventDetails(timerObject.Identifier, timerObject.ItemType, "");
                    // The cache key and event row are cleared together, before the file list is
                    // updated.
                    Cache.RemoveCache<string>(timerObject.Identifier + timerObject.ItemType);
                    DbUtility.DeleteEventDetails(timerObject.Identifier, eventDetails.ItemType, "");
                }
                SendDocumentNotificationRequest docNotificationRequest = Serializer.Deserialize<SendDocumentNotificationRequest>(eventDetails.Message);
                if (docNotificationRequest != null)
                {
                    SendFinalDocumentNotificationRequest sendFinalDocumentNotificationRequest = new SendFinalDocumentNotificationRequest();
                    sendFinalDocumentNotificationRequest.CorrelationId = docNotificationRequest.CorrelationId;
                    sendFinalDocumentNotificationRequest.NewDocument = docNotificationRequest.NewDocument;
                    sendFinalDocumentNotificationRequest.OldDocument = docNotificationRequest.OldDocument;
                    sendFinalDocumentNotificationRequest.InitiatedBy = docNotificationRequest.InitiatedBy;
                    sendFinalDocumentNotificationRequest.ChangeType = (SendCaseNotificationTypeDto)Enum.Parse(typeof(SendCaseNotificationTypeDto), eventDetails.EventType, true);
                    // A file being sent is taken out of its document's pending list, so later
                    // document notifications no longer exclude it.
                    if (string.Compare(timerObject.ItemType, "File", true) == 0)
                    {
                        //Remove file id from cache
                        lock (filesLock)
                        {
                            var files = Cache.GetCache<System.Collections.Generic.List<string>>(docNotificationRequest.DocumentKey);
                            if (files != null && files.Any())
                            {
                                files.Remove(docNotificationRequest.NewDocument.UniqueId);
                            }
                            Cache.SetCache(docNotificationRequest.DocumentKey, files);
                        }
                    }
                    else
                    {
                        // The exclusion list is refreshed at elapse: file ids pending now are
                        // added to those stored when the message arrived, and AddRange keeps
                        // duplicates. Example: stored ["F1"] plus pending ["F1","F2"] gives
                        // ["F1","F1","F2"]. The list is copied to the final request only when it
                        // is non-empty.
                        SetFilesToBeExcluded(docNotificationRequest);
                        if (docNotificationRequest.ExcludeFiles != null && docNotificationRequest.ExcludeFiles.Any())
                        {
                            sendFinalDocumentNotificationRequest.ExcludeFiles = docNotificationRequest.ExcludeFiles;
                        }
                    }
                    logger.DebugFormat("Sending request to document notification handler");
                    HandleSendDocumentNotification objHandleSendNotification = new HandleSendDocumentNotification();
                    // Blocks the timer thread until the final document handler has finished.
                    objHandleSendNotification.Handle(sendFinalDocumentNotificationRequest).GetAwaiter().GetResult();
                    timerObject.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Appends the file ids cached under DocumentKey to ExcludeFiles, creating that list if it
        /// is null. Nothing changes when no ids are cached.
        /// </summary>
        private void SetFilesToBeExcluded(SendDocumentNotificationRequest documentRequest)
        {
            logger.DebugFormat("document key {0}", documentRequest.DocumentKey);
            lock (filesLock)
            {
                var files = Cache.GetCache<System.Collections.Generic.List<string>>(documentRequest.DocumentKey);
                if (files != null && files.Any())
                {
                    documentRequest.ExcludeFiles = documentRequest.ExcludeFiles ?? new System.Collections.Generic.List<string>();
                    documentRequest.ExcludeFiles.AddRange(files);
                    logger.DebugFormat("Updated the exclude list with file identifiers: {0}.", string.Join("|", documentRequest.ExcludeFiles));
                }
            }
        }

    }
}
