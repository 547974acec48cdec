/*
 * Receives Connect item events and, for processed document updates, sends a BBMessage on the
 * service bus, suppressing repeats for the same document for 15 minutes. HandleEvent checks the
 * client, keeps only UPDATE events on DOCUMENT or CASEDOCUMENT entities and consults the
 * process-wide MemoryCache. It then calls CreateBBMessageRequest, which asks CheckDocumentStatus
 * whether the entity's extended properties rule sending out, and sends and caches only if they do
 * not. Validate and UpdateEntityFeedbackAndSentOption turn linked-citizen and file-size checks
 * into a result and write the matching feedback through the IServiceLibrary. ReturnCredentials
 * builds Connect credentials from the loaded configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Web;
using Dorneno.BB.BerichtenEntity;
using Dorneno.BB.Common;
using Dorneno.BB.Library;
using Dorneno.BB.Messages;
using VelviVia.Entities;
using VelviVia.Events.Interface;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Common;
using log4net;
using Ninject;
using Rebus.Bus;


namespace Dorneno.BB.Services
{
    public class EventHandlingService : IEventHandler
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EventHandlingService));
        /// <summary>
        /// Service library used by Validate and UpdateEntityFeedbackAndSentOption; Validate treats
        /// a null value as a failure and returns NONE.
        /// </summary>
        private IServiceLibrary library;
        /// <summary>
        /// Entries keyed per DornenoUniqueID mark documents whose message was sent, and expire 15
        /// minutes after CreateBBMessageRequest sets them.
        /// </summary>
        MemoryCache cache = MemoryCache.Default;
        private const string ERRORCODE = "BE010101";

        /// <summary>
        /// Outcome of Validate, where each path assigns exactly one member;
        /// UpdateEntityFeedbackAndSentOption switches on that single value, and NONE (no linked
        /// citizen or a failed validation) leads to no status update.
        /// </summary>
        [Flags]
        private enum ValidationResults
        {
            NONE = 0,
            INVALIDFILESIZE = 0x1,
            MULTIPLECITIZENLINKED = 0x2,
            CITIZENNOTSUBSCRIBED = 0x3,
            SUCCESS = 0x04
        }
        /// <summary>
        /// Action on received Connect event
        /// </summary>
        /// <param name="oItemEventData"></param>
        public bool HandleEvent(ItemEventData oItemEventData)
        {
            try
            {
                // Settings are loaded on each event before ConnectClientSecret and the
                // authentication check read them.
                ConfigurationSettings.Settings.Load();
                Logger.Debug("HandleEvent: Starts");
                // Client validation applies only when a client secret is configured, and a blank
                // secret skips it; a failed check returns before the event is even inspected.
                if (!string.IsNullOrWhiteSpace(ConfigurationSettings.Settings.ConnectClientSecret) && !DornenoAuthentication.ValidateClient())
                {
                    Logger.Debug("HandleEvent: End");
                    return false;
                }

                // These argument exceptions are caught below and only logged, so a null event or a
                // missing event type also ends in a false return.
                if (oItemEventData == null || oItemEventData.Entity == null)
                {
                    throw new ArgumentNullException("oItemEventData");
                }
                if (string.IsNullOrWhiteSpace(oItemEventData.EventType))
                {
                    throw new ArgumentException("Event Type is not specified");
                }
                // EventType is compared ignoring case, and the upper-cased entity type name is
                // looked up as a substring of DOCUMENT|CASEDOCUMENT; for example, CaseDocument
                // becomes CASEDOCUMENT, found at index 9. Events failing this test are dropped
                // without a log entry.
                if ((string.Compare(oItemEventData.EventType, "UPDATE", true) == 0) && ("DOCUMENT|CASEDOCUMENT".IndexOf(oItemEventData.Entity.GetType().Name.ToUpper()) >= 0))
                {
                    Logger.DebugFormat("Received connect event for entity [Identifier : {0}, CollectionIdentifier : {1}]", oItemEventData.Entity.Identifier, oItemEventData.Entity.CollectionIdentifier);
                    // The key is built from DornenoUniqueID, so repeats for the same document are
                    // matched even when they arrive as separate events. MemoryCache.Default is
                    // process-wide, so the suppression is lost on an application restart.
                    string cacheKey = "CACHE_CONNECTEVENT_" + oItemEventData.Entity.DornenoUniqueID;
                    // A missing key means no message was sent for this document in the last 15
                    // minutes; the key is set only after a successful send, so a failed send
                    // leaves later events free to try again.
                    if (cache[cacheKey] == null)
                    {
                        // Unprocessed entities are only logged and not cached, so a later event
                        // for the same document, once processed, is still handled.
                        if (!oItemEventData.Entity.IsProcessed)
                        {
                            Logger.Debug("Entity is not processed");
                        }
                        else
                        {
                            CreateBBMessageRequest(oItemEventData, cacheKey);
                        }
                    }
                    else
                    {
                        Logger.DebugFormat("Redundent event for {0}", oItemEventData.Entity.Identifier);
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            Logger.Debug("HandleEvent: End");
            // Every path, including a sent message and caught exceptions, returns false.
            return false;
        }

        /// <summary>
        /// Create a BB message request
        /// </summary>
        /// <param name="itemEventData"></param>
        private void CreateBBMessageRequest(ItemEventData itemEventData, string cacheKey)
        {
            // Exceptions from the status check or the send are logged and swallowed here, so
            // HandleEvent never sees them and the cache key stays unset.
            try
            {
                Logger.Debug("EventHandlingService.CreateBBMessageRequest Start");
                Logger.Debug("Document identifier: " + itemEventData.Entity.Identifier);
                Logger.Debug("Document CollectionIdentifier: " + itemEventData.Entity.CollectionIdentifier);
                // CheckDocumentStatus returns true when the properties say not to send, so a
                // message is built only on false; an entity with no extended properties is always
                // sent.
                if (!CheckDocumentStatus(itemEventData.Entity))
                {
                    BBMessage msg = new BBMessage();
                    // A new GUID per message, so two sends for the same document carry different
                    // correlation ids.
                    msg.CorelationId = Guid.NewGuid().ToString();
                    msg.DocumentIdentifier = itemEventData.Entity.Identifier;
                    msg.DocumentCollectionIdentifier = itemEventData.Entity.CollectionIdentifier;
                    msg.DocumentUniqueId = itemEventData.Entity.DornenoUniqueID;
                    // The same upper-cased type name that HandleEvent filtered on, e.g. DOCUMENT
                    // or CASEDOCUMENT.
                    msg.DocumentType = itemEventData.Entity.GetType().Name.ToUpper();

                    
                        // Blocks until the asynchronous send completes, so its exception reaches
                        // this catch and the cache entry below is written only after the send
                        // succeeds.
                        ServiceBus.Send(msg).GetAwaiter().GetResult();
                        // Absolute expiry 15 minutes from now; the stored value is the unique id
                        // itself, though HandleEvent checks only that the key exists.
                        cache.Set(cacheKey, itemEventData.Entity.DornenoUniqueID, DateTimeOffset.Now.AddMinutes(Double.Parse("15")));
                        Logger.Debug("CreateBBMessageRequest is sent successfully");
                    
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

            }
        }
        /// <summary>
        /// Validate entity should be send to Berichten box
        /// </summary>
        /// <param name="doc"></param>
        private bool CheckDocumentStatus(Entity doc)
        {
            // Starts false (send allowed) and, once true, stays true, because the
            // !validateCondition checks skip every later matching property.
            bool validateCondition = false;
            if (doc.ExtendedProperties != null)
            {
                foreach (var extendedProperty in doc.ExtendedProperties)
                {
                    // Dispatch is on the runtime type name, so only these two property classes are
                    // inspected and any other property type is ignored.
                    switch (extendedProperty.GetType().Name)
                    {
                        case "ExtendedPropertyStringValue":
                            ExtendedPropertyStringValue stringValue = extendedProperty as ExtendedPropertyStringValue;
                            if(stringValue != null)
                            {
                                if (!validateCondition)
                                {
                                    // The property name matches ignoring case, but the value must
                                    // equal Berichtenbox under a case-sensitive comparison, so a
                                    // value of berichtenbox leaves the result false.
                                    if (string.Compare("SentOption", extendedProperty.Name, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        Logger.DebugFormat("{0}: {1}", extendedProperty.Name, stringValue.Value);
                                        // A SentOption equal to Berichtenbox makes the method
                                        // return true, so no message is sent.
                                        validateCondition = (string.Compare("Berichtenbox", stringValue.Value) == 0);
                                    }
                                }
                            }
                            break;
                        case "ExtendedPropertyBooleanValue":
                            ExtendedPropertyBooleanValue boolValue = extendedProperty as ExtendedPropertyBooleanValue;
                            if(boolValue != null)
                            {
                                if (!validateCondition)
                                {
                                    if (string.Compare("Sendtoberichtenbox", extendedProperty.Name, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        Logger.DebugFormat("{0}: {1}", extendedProperty.Name, boolValue.Value);
                                        // Inverted: Sendtoberichtenbox false returns true (no
                                        // send), while true leaves the result false unless
                                        // SentOption sets it.
                                        validateCondition = !boolValue.Value;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            return validateCondition;
        }
        /// <summary>
        /// Update the feedback and sent option of the entity according to the validation result
        /// </summary>
        /// <param name="result"></param>
        /// <param name="entity"></param>
        private void UpdateEntityFeedbackAndSentOption(ValidationResults result, Entity entity)
        {
            try
            {
                string feedBack = string.Empty;
                string senOption = string.Empty;
                Logger.Debug("EventHandlingService.UpdateEntityFeedbackAndSentOption Start");
                // Each listed result maps to a fixed feedback text and sent option; a value
                // outside these cases, such as 0x5, leaves both strings empty.
                switch (result)
                {
                    case ValidationResults.CITIZENNOTSUBSCRIBED:
                        feedBack = "Geen berichtenbox account voor deze burger(s) beschikbaar";
                        senOption = "Anders";
                        Logger.Debug("Linked citizen has not subscribed for Berichten box");
                        break;
                    case ValidationResults.INVALIDFILESIZE:
                        feedBack = "Bijlagen te groot voor verzending naar berichtenbox";
                        senOption = "Anders";
                        Logger.Debug("Invalid File size or total files size is exceed than allowed file size (220kb)");
                        break;
                    case ValidationResults.MULTIPLECITIZENLINKED:
                        feedBack = "Zodra de registratie is afgehandeld  wordt de verzendwijze bepaald";
                        senOption = "nedar te bepalen";
                        Logger.Debug("Multiple citizens has linked");
                        break;
                    case ValidationResults.SUCCESS:
                        feedBack = "Bericht wordt aangeboden aan de berichtenbox";
                        senOption = "Berichtenbox";
                        Logger.Debug("Validation to send document to Berichten box is success");
                        break;
                }

                // NONE writes nothing; any other value, matched or not, sends a status update with
                // the chosen strings through the library.
                if (result != ValidationResults.NONE)
                {
                    BbDocument bbdoc = new BbDocument(entity.Identifier, entity.CollectionIdentifier);
                    bbdoc.SentOption = senOption;
                    bbdoc.Feedback = feedBack;
                    library.UpdateEntityStatus(bbdoc);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

        }
        /// <summary>
        /// Check whether the linked citizen has a Berichten box account and the file size is allowed
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private ValidationResults Validate(Entity entity)
        {
            ValidationResults result = ValidationResults.NONE;
            try
            {
                if (library == null)
                {
                    throw new NullReferenceException();
                }
                Logger.DebugFormat("Start validating entity [Identifier : {0}, CollectionIdentifier : {1}]", entity.Identifier, entity.CollectionIdentifier);

                BbDocument bbDoc = new BbDocument(entity.Identifier, entity.CollectionIdentifier);
                bbDoc.Type = entity.GetType().Name;
                IEnumerable<BbCitizen> linkedZaakBetrokkene = library.GetLinkedCitizens(bbDoc);

                // Exactly one linked citizen is checked for an account and file size; more than
                // one gives MULTIPLECITIZENLINKED, and none leaves NONE.
                if (linkedZaakBetrokkene.Count() == 1)
                {
                    BbCitizen bbCitizen = linkedZaakBetrokkene.FirstOrDefault();

                    // Only a citizen without a known account is rechecked through
                    // CheckAndUpdateBbAccount, whose returned sequence replaces the original
                    // before the account flag is read again.
                    if (bbCitizen != null && !bbCitizen.HasBBAccount)
                    {
                        linkedZaakBetrokkene = library.CheckAndUpdateBbAccount(linkedZaakBetrokkene);
                    }

                    bbCitizen = linkedZaakBetrokkene.FirstOrDefault();
                    if (bbCitizen.HasBBAccount)
                    {
                        // With an account present, the file size decides: CheckFileSize true gives
                        // SUCCESS, false gives INVALIDFILESIZE.
                        result = library.CheckFileSize(bbDoc) ? ValidationResults.SUCCESS : ValidationResults.INVALIDFILESIZE;
                    }
                    else
                    {
                        result = ValidationResults.CITIZENNOTSUBSCRIBED;
                    }

                }
                else if (linkedZaakBetrokkene.Count() > 1)
                {
                    result = ValidationResults.MULTIPLECITIZENLINKED;
                }

                Logger.Debug("End validation");
            }
            catch (Exception ex)
            {
                // On any exception, including the null-library case above, the method returns
                // whatever result was set before it, normally NONE.
                Logger.Error(ex);
            }
            return result;
        }



        /// <summary>
        /// SystemIdentifier always comes from settings, while Password stays null unless
        /// SetAuthenticationParameter with the client secret returns false, in which case
        /// SystemPassword is supplied.
        /// </summary>
        public ConnectCredentials ReturnCredentials()
        {
            Logger.Debug("ReturnCredentials: Start");

            ConfigurationSettings.Settings.Load();
            var creds = new ConnectCredentials()
            {
                SystemIdentifier = ConfigurationSettings.Settings.SystemId,
                Password = null
            };

            if (!DornenoAuthentication.SetAuthenticationParameter(ConfigurationSettings.Settings.ConnectClientSecret, true))
            {
                creds.Password = ConfigurationSettings.Settings.SystemPassword;
            }

            Logger.Debug("ReturnCredentials: End");

            return creds;
        }
    }
}
