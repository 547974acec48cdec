/*
 * Reads pending item events from the database, turns each into a ZGW notification and sends it to
 * the NRC notification service, then deletes the event, repeating in a loop until the service
 * stops. Work drives the loop; ProcessNotificationEvents handles one event by ensuring the NRC
 * channel exists (RegisterChannelIfNotExist), building the message (PrepareNotificationMessage
 * with GetKenmerken) and sending it (SendNotificationMessageToNRC). Folder updates may first get a
 * separate status or result notification. Failed events are copied to a failed-events store. The
 * running counters are shared by Work and the ProcessData property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Dorneno.Zgw.Base;
    using Dorneno.Zgw.Base.Clients;
    using Dorneno.Zgw.Base.Services;
    using Dorneno.Zgw.Common;
    using Dorneno.Zgw.Events;
    using Dorneno.Zgw.Zrc.Mappers;

    public class DornenoContinuousProcessZgwNotifications : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// These clients are created only in Initialize and only when the ZGW API is licensed;
        /// otherwise they stay null and the send and register methods throw "not set" exceptions.
        /// </summary>
        private ITokenService m_tokenSvc = null;
        private INrcClient m_nrcClient = null;
        private IZgwItemService m_zgwItemSvc = null;

        /// <summary>
        /// Used both for the ZRC/DRC base URLs and for the ZTC root URL, and kept in line with the
        /// ApiVersion 1.0 set on the ServiceContext.
        /// </summary>
        private string m_sApiVersionPrefix = "v1";

        private const string CREATEEVENT = "Create";

        /// <summary>
        /// The counters add up over the lifetime of this process instance and are never reset
        /// between batches, so the "Found {0}" trace reports the running total, not the current
        /// batch size.
        /// </summary>
        private int m_iProcessedEvents = 0;
        private int m_iFailedEvents = 0;
        private int m_iTotalEvents = 0;
        private int m_iSkippedEvents = 0;

        private ServiceContext m_serviceContext = null;

        /// <summary>
        /// Reused by ProcessData, which clears and refills it on each read.
        /// </summary>
        SortedDictionary<string, string> m_sdProcessData = null;

        public DornenoContinuousProcessZgwNotifications()
        {

        }

        /// <summary>
        /// Returns the constant name of this background task.
        /// </summary>
        /// <returns>Name</returns>
        public override string GetName()
        {
            return "DECOSZGWNOTIFICATIONSERVICE";
        }

        /// <summary>
        /// Indicates the name of this background task.
        /// </summary>
        public override string DisplayName
        {
            get { return "Send ZGW Notifications"; }
        }

        /// <summary>
        /// Built lazily on first use, which Initialize triggers through InitServiceFromController,
        /// so later reads return the same context.
        /// </summary>
        private ServiceContext ServiceContext
        {
            get
            {
                if (m_serviceContext == null)
                {
                    m_serviceContext = new ServiceContext();
                    m_serviceContext.App = Application;
                    m_serviceContext.ApiVersion = new Microsoft.Web.Http.ApiVersion(1, 0);
                }

                return m_serviceContext;
            }
        }

        /// <summary>
        /// Initializes stuff before the task starts.
        /// </summary>
        public override void Initialize()
        {
            Trace.WriteLine("Initializing send ZGW notifications process");

            // The license flag both decides whether the service may be added and whether the ZGW
            // clients below are built.
            CanAddService = Application.Config.ZGWAPIIsLicensed;

            if (CanAddService)
            {
                m_tokenSvc = new TokenService();
                IHttpService httpService = new HttpService();
                m_nrcClient = new NrcClient(Application.Config, httpService);

                IZtcClient ztcClient = new ZtcClient(httpService, m_tokenSvc);
                m_zgwItemSvc = new ZgwItemService(ztcClient);
                m_zgwItemSvc.InitServiceFromController(ServiceContext);

                Trace.WriteLine("Initialized send ZGW notifications process successfully");
            }

            // Work does not return while the service runs, because its loop waits on
            // EventForwardingInterval instead, so this interval only matters once Work has
            // returned.
            Interval = 2;
        }

        /// <summary>
        /// Processes the pending item events and sends their notifications, waiting the
        /// configured forwarding interval between rounds, until the service stops.
        /// </summary>
        /// <exception cref="Exception">Catch all.</exception>
        public override void Work()
        {
            try
            {
                Trace.WriteLine("Work - Start process of Sending ZGW notifications task");

                // The license is checked again on every Work call, so an unlicensed configuration
                // does nothing even if Initialize ran earlier.
                if (Application.Config.ZGWAPIIsLicensed)
                {
                    Trace.WriteLine("ZGW notifications - Last run: " + LastRun.ToString());

                    // Each round reloads the pending events; events that threw before deletion are
                    // read again in the next round.
                    do
                    {
                        ItemEvent itemEvent = new ItemEvent(Application);
                        DataTable dtItemEvents = itemEvent.GetItemEvents();

                        if ((null != dtItemEvents) && (dtItemEvents.Rows.Count > 0))
                        {
                            // Holds "itemKey|eventTypeKey" pairs seen in this batch only, so
                            // duplicates are detected per batch and not across rounds.
                            ArrayList arChangeProcessedItems = new ArrayList();
                            m_iTotalEvents = m_iTotalEvents + dtItemEvents.Rows.Count;

                            Trace.WriteLine(string.Format("ZGW notifications - Found {0} notification events to be process.", m_iTotalEvents));

                            foreach (DataRow evt in dtItemEvents.Rows)
                            {
                                // Stopping mid-batch leaves the remaining rows in the table, so
                                // they are picked up on the next start.
                                if (ServiceIsStopping) { return; }

                                try
                                {
                                    string itemKey = DornenoGlobal.ConvertNullAndTrim(evt["ITEM_KEY"]);
                                    string evtTypeKey = DornenoGlobal.ConvertNullAndTrim(evt["EVENTTYPE_KEY"]);

                                    // Example: two rows for item A with event type U in one batch
                                    // send one notification for the first row; the second is
                                    // counted as skipped, and both rows are deleted.
                                    if (!arChangeProcessedItems.Contains(itemKey + "|" + evtTypeKey))
                                    {
                                        DornenoBackgroundProcess.WriteToProfiler("ZGW notifications - Processing '" + itemKey + "', event type '" + evtTypeKey + "'.", "ProcessZGWNotifications");


                                        //This means it is first Change to this item.
                                        //Only first CHANGE (most recent one) matters, rest all other changes are redundant.
                                        bool bSuccess = ProcessNotificationEvents(evt);
                                        // Recorded whether the send succeeded or not, so a failed
                                        // pair is not retried within the same batch.
                                        arChangeProcessedItems.Add(itemKey + "|" + evtTypeKey);

                                        if (bSuccess)
                                        {
                                            this.m_iProcessedEvents++;
                                        }
                                        else
                                        {
                                            this.m_iFailedEvents++;
                                        }
                                    }
                                    else
                                    {
                                        // Skipped rows still fall through to the delete below.
                                        this.m_iSkippedEvents++;
                                    }

                                    //delete processed event from DB
                                    itemEvent.Delete(DornenoGlobal.ConvertNullAndTrim(evt["ITEMEVENT_KEY"]));
                                }
                                catch (Exception ex)
                                {
                                    // An exception here means the Delete call was not reached, so
                                    // the row stays in the table and is retried next round.
                                    Trace.WriteLine(ex);
                                }
                            }

                            Trace.WriteLine(string.Format("ZGW notifications - ProcessedEvents: {0}, FailedEvents: {1}, SkippedEvents (Redundant events): {2} ", this.m_iProcessedEvents, this.m_iFailedEvents, this.m_iSkippedEvents));
                        }

                        // Checked before sleeping so a stop request does not wait a whole
                        // forwarding interval.
                        if (ServiceIsStopping) { return; }

                        //wait for next iteration
                        Thread.Sleep(Application.Config.EventForwardingInterval * 1000);

                    } while (!ServiceIsStopping);

                    Trace.WriteLine("ZGW notifications - Probable Next run: " + NextRun.ToString());
                }
            }
            catch (Exception eeeScheduleNotification)
            {
                // Any exception that escapes the per-row handling ends this Work call and the
                // loop.
                Trace.Write(eeeScheduleNotification);
            }
        }

        /// <summary>
        /// Exposes the event counters of this process.
        /// </summary>
        public override SortedDictionary<string, string> ProcessData
        {
            get
            {
                try
                {
                    // Created once and reused; the Add calls below are safe because the dictionary
                    // is cleared first.
                    if (m_sdProcessData == null)
                    {
                        m_sdProcessData = new SortedDictionary<string, string>();
                    }

                    m_sdProcessData.Clear();

                    m_sdProcessData.Add("VELVIVIA_EVENTSTOTAL", m_iTotalEvents.ToString());
                    m_sdProcessData.Add("VELVIVIA_EVENTSPROCESSED", m_iProcessedEvents.ToString());

                    m_sdProcessData.Add("VELVIVIA_EVENTSFAILED", m_iFailedEvents.ToString());
                    // Skipped events are subtracted too, since they are deleted like the others.
                    m_sdProcessData.Add("VELVIVIA_EVENTSREMAINING", (m_iTotalEvents - (m_iProcessedEvents + m_iFailedEvents + m_iSkippedEvents)).ToString());

                    return m_sdProcessData;
                }
                catch (Exception eeeIsEventServicesDisabled)
                {
                    Trace.WriteLine(eeeIsEventServicesDisabled);
                    return null;
                }
            }
        }

        /// <summary>
        /// Steps to register channel if not yet registered
        /// Prepare the notification message to be sent
        /// Send notification to NRC
        /// </summary>
        /// <param name="drItemEventData">The event data row.</param>
        /// <returns>Processing Failed (false) or Succeeded (true)</returns>
        private bool ProcessNotificationEvents(DataRow drItemEventData)
        {
            // Channel registration must succeed before a message is built; any exception,
            // including the one thrown for an unknown item type, turns into a false result and a
            // failed-event record.
            bool bSuccess = false;
            string sExceptionMessage = string.Empty;

            try
            {
                string sItemEventKey = DornenoGlobal.ConvertNullAndTrim(drItemEventData["ITEMEVENT_KEY"]);
                string sItemType = DornenoGlobal.ConvertNullAndTrim(drItemEventData["ITEMTYPE_KEY"]);

                // Item types other than FOLDER and DOCUMENT give an empty channel, which makes
                // RegisterChannelIfNotExist throw, so such events end up as failed.
                string sNotificationChannel = this.ChannelNameFromEventItemType(sItemType);

                bSuccess = this.RegisterChannelIfNotExist(sNotificationChannel, sItemType);

                if (bSuccess)
                {
                    ItemEvent itemEvent = new ItemEvent(Application, sItemEventKey);
                    Message message = this.PrepareNotificationMessage(itemEvent, sNotificationChannel);

                    if (null != message)
                    {
                        bool bSendCaseChangedNotification = true;

                        // Only folder updates can trigger the extra status or result notification,
                        // which may also suppress the normal case-changed message.
                        if ((string.Compare(sItemType, "FOLDER", true) == 0) && (itemEvent.Type == ItemEvent.EventType.Update))
                        {
                            this.SendNotificationForStatusOrResultIfChanged(itemEvent, message, out bSendCaseChangedNotification);
                        }

                        // When the case message is suppressed, bSuccess keeps the true value from
                        // channel registration, so the event counts as processed.
                        if (bSendCaseChangedNotification)
                        {
                            bSuccess = this.SendNotificationMessageToNRC(message);
                        }
                    }
                }
            }
            catch (Exception eeeProcessNotificationEvent)
            {
                Trace.Write(eeeProcessNotificationEvent);
                sExceptionMessage = eeeProcessNotificationEvent.Message;
                bSuccess = false;
            }

            // Runs for both a false send result and a caught exception; the caller still deletes
            // the original event afterwards.
            if (!bSuccess)
            {
                this.RegisterItemEventFailed(drItemEventData, sExceptionMessage);
            }

            return bSuccess;
        }

        /// <summary>
        /// Reloads the event by its key, stores the failure reason and inserts it into the
        /// failed-events store; errors here are only traced so the caller's loop continues.
        /// </summary>
        private void RegisterItemEventFailed(DataRow drItemEventData, string sExceptionMessage)
        {
            try
            {
                ItemEvent itemEvent = new ItemEvent(Application, DornenoGlobal.ConvertNullAndTrim(drItemEventData["ITEMEVENT_KEY"]));

                if (string.IsNullOrEmpty(sExceptionMessage))
                {
                    // A missing message means the failure came from a false return value rather
                    // than an exception, so a generic reason is stored.
                    sExceptionMessage = "Failed Processing of " + itemEvent.ItemEventKey + ". The status returned by SendNotificationMessageToNRC is false.";
                }
                itemEvent.FailedReason = sExceptionMessage;

                itemEvent.InsertFailedEvents();

                Trace.WriteLine(string.Format("ZGW notifications - Failed Processing of '{0}', event type '{1}'.",itemEvent.ItemKey, itemEvent.Type), "RegisterZGWItemEventFailed");

            }
            catch (Exception ee)
            {
                Trace.WriteLine(ee);
            }
        }

        /// <summary>
        /// Matching is case-insensitive through ToUpper; a null item type throws here, and the
        /// caller's catch handles it.
        /// </summary>
        private string ChannelNameFromEventItemType(string sEventItemType)
        {
            string channel = string.Empty;

            //create channel by item type
            switch (sEventItemType.ToUpper())
            {
                case "FOLDER":
                    channel = "zaken";
                    break;
                case "DOCUMENT":
                    channel = "enkelvoudiginformatieobjecten";
                    break;
            }

            return channel;
        }

        /// <summary>
        /// Register the notification channel, which should match ItemType name with NRC.
        /// The result is cached for 15 minutes, for each ItemType (FOLDER and DOCUMENT)
        /// </summary>
        /// <param name="sChannel">Channel name, which should match ItemType "Folder/Document" name</param>
        /// <param name="sItemType">ItemType name</param>
        /// <returns>true - Successfully registered (or already registered), false - fail to register</returns>
        private bool RegisterChannelIfNotExist(string sChannel, string sItemType)
        {
            // An empty channel means an unsupported item type, and this exception is what marks
            // such events as failed.
            if (string.IsNullOrEmpty(sChannel))
                throw new Exception("RegisterChannelIfNotExist --> Channel name is null or empty");

            bool bSuccessful;
            string channelRegisteredKey = "ZGWNOTIFICATIONS_CHANNELREGISTERED_" + sChannel;
            // The cache keeps one flag per channel name, so FOLDER and DOCUMENT are tracked
            // separately.
            object channelRegisteredDornenoCache = this.Application.Cache.ExpiringCache[channelRegisteredKey];
            bSuccessful = DornenoGlobal.ConvertNullToBool(channelRegisteredDornenoCache);

            if (bSuccessful)
                return bSuccessful;


            // These checks come after the cache lookup, so a cached success still returns even if
            // the clients were never created.
            if (null == this.m_nrcClient)
                throw new Exception("NRC Client is not set");

            if (null == this.m_tokenSvc)
                throw new Exception("Token service is not set");

            // Only look up the channel in NRC, if it wasn't found in dorneno cache
            if (channelRegisteredDornenoCache == null)
            {
                // The NRC lookup runs only when there is no cache entry at all; a cached false
                // skips it and goes straight to creating the channel.
                string nrcSecurityToken = m_tokenSvc.GetToken(Application.Config.ZgwNrcExternalApi.ClientId, Application.Config.ZgwNrcExternalApi.ClientSecret);

                m_nrcClient.SecurityToken = nrcSecurityToken;

                DornenoBackgroundProcess.WriteToProfiler("ZGW notifications - Security Token retrieved", "RegisterChannelIfNotExist");

                var channelList = m_nrcClient.GetChannelListAsync(sChannel).GetAwaiter().GetResult();

                // An empty or null channel list counts as not registered.
                bSuccessful = channelList != null && channelList.Any();
            }

            // The channel is created with the filters for its item type; creation counts as
            // successful only when NRC returns a channel with the same name.
            if (!bSuccessful)
            {
                DornenoBackgroundProcess.WriteToProfiler("ZGW notifications - '" + sChannel + "' Channel is not registered with NRC, so creating channel'", "RegisterChannelIfNotExist");
                Kanaal kanaal = new Kanaal();
                kanaal.Naam = sChannel;
                kanaal.Filters = this.GetChannelFilters(sItemType);

                var createChannel = m_nrcClient.CreateChannelAsync(kanaal).GetAwaiter().GetResult();

                // Both outcomes are cached: true avoids NRC calls for 15 minutes, and false makes
                // the next attempt create the channel directly without a lookup.
                bSuccessful = (createChannel != null && createChannel.Naam == sChannel);
            }

            //Keep the registration result in caching, to avoid network call to NRC for next 15 mins
            this.Application.Cache.ExpiringCache.Insert(channelRegisteredKey, bSuccessful, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 15, 0));

            return bSuccessful;
        }

        /// <summary>
        /// Every channel gets the confidentiality filter; FOLDER adds zaaktype and DOCUMENT adds
        /// informatieobjecttype, and any other type gets only the confidentiality filter.
        /// </summary>
        private List<string> GetChannelFilters(string sEventItemType)
        {
            List<string> xKanaal = new List<string>();

            //create channel by item type
            switch (sEventItemType.ToUpper())
            {
                case "FOLDER":
                    xKanaal.Add("zaaktype");
                    break;
                case "DOCUMENT":
                    xKanaal.Add("informatieobjecttype");
                    break;

            }
            xKanaal.Add("vertrouwelijkheidaanduiding");

            return xKanaal;

        }

        /// <summary>
        /// A non-null response from NRC counts as success; the message itself is not checked beyond
        /// null.
        /// </summary>
        private bool SendNotificationMessageToNRC(Message message)
        {
            if (null == message)
                throw new Exception("Notification message is not set");

            if (null == this.m_nrcClient)
                throw new Exception("NRC Client is not set");

            if (null == this.m_tokenSvc)
                throw new Exception("Token service is not set");

            DornenoBackgroundProcess.WriteToProfiler(string.Format("ZGW notifications - Sending notification message to NRC, message = {0}", message), "SendNotificationMessageToNRC");

            // A token is requested on every send and set on the shared client before the call.
            string nrcSecurityToken = m_tokenSvc.GetToken(Application.Config.ZgwNrcExternalApi.ClientId, Application.Config.ZgwNrcExternalApi.ClientSecret);

            m_nrcClient.SecurityToken = nrcSecurityToken;

            return m_nrcClient.CreateNotificationAsync(message).GetAwaiter().GetResult() != null;
        }

        /// <summary>
        /// Builds the NRC message from the reloaded event; ItemKey must parse as a Guid, otherwise
        /// new Guid throws and the caller records the event as failed.
        /// </summary>
        private Message PrepareNotificationMessage(ItemEvent oItemEvent, string sChannel)
        {
            // zrc endpoint url for zaak from app parameter
            string zrcBaseUrl = Application.Config.AspxSite?.BuildUrl(this.m_sApiVersionPrefix, "zrcapi");

            // drc endpoint url for informatieobject from app parameter
            string drcBaseUrl = Application.Config.AspxSite?.BuildUrl(this.m_sApiVersionPrefix, "drcapi");

            // Actie maps New to "Create" and uses the enum name for every other type, for example
            // Update becomes "Update"; ResourceUrl points to the ZRC zaken endpoint for folders
            // and to the DRC endpoint for any other type.
            var message = new Message()
            {
                Kenmerken = this.GetKenmerken(oItemEvent.ItemType, oItemEvent.ItemKey),
                Kanaal = sChannel,
                Actie = (oItemEvent.Type == ItemEvent.EventType.New) ? CREATEEVENT : oItemEvent.Type.ToString(),// NRC is expecting 'Create' and not 'Add' as action at this moment! 
                Resource = this.ChannelNameFromEventItemType(oItemEvent.ItemType),
                ResourceUrl = String.Compare(oItemEvent.ItemType, "FOLDER", true) == 0 ? Utility.BuildEntityUrl(zrcBaseUrl, new Guid(oItemEvent.ItemKey), "zaken") : Utility.BuildEntityUrl(drcBaseUrl, new Guid(oItemEvent.ItemKey), "enkelvoudiginformatieobjecten"),
                Aanmaakdatum = DornenoGlobal.TimestampToDateUTC(oItemEvent.EventTimeStamp)
            };

            // set HoofdObject if not already set
            if (String.Compare(oItemEvent.ItemType, "FOLDER", true) == 0)
            {
                // For a folder the main object is the folder itself, the same URL as ResourceUrl.
                message.HoofdObject = Utility.BuildEntityUrl(zrcBaseUrl, new Guid(oItemEvent.ItemKey), "zaken");
            }
            else if (String.Compare(oItemEvent.ItemType, "DOCUMENT", true) == 0)
            {
                // The document is taken from the expiring cache and cast; its container and Memo
                // decide where HoofdObject points.
                IGaltaNiaDocument oDocument = GaltaNia.GetIGaltaNiaFromExpiringCache(oItemEvent.ItemKey, Application, "DOCUMENT") as IGaltaNiaDocument;
                // If the document is in exclusive bookcase and hence does not have a zaak link, use its ItemKey to create a HoofdObject.
                // If it is not in exclusive bookcase, retrieve its parent and use its ItemKey to create HoofdObject.
                // Intentional fallback on not having a HoofdObject, if document has neither of the above.
                if ((String.Compare(Application.Config.ZtcRootExclusiveDocumentBookKey, oDocument.ContainerItemKey, true) == 0) &&
                     (!string.IsNullOrEmpty(oDocument.Memo)))
                {
                    message.HoofdObject = Utility.BuildEntityUrl(drcBaseUrl, new Guid(oItemEvent.ItemKey), "enkelvoudiginformatieobjecten");
                }
                else
                {
                    // Only the first related parent folder is used; with no parent the message
                    // goes out without a HoofdObject.
                    string sRelationType = Application.Item.GetRelType("FOLDER", "DOCUMENT");
                    string[] sParentKeys = oDocument.GetRelItemKeys("FOLDER", sRelationType, false);

                    if ((null != sParentKeys) && (sParentKeys.Any())) { message.HoofdObject = Utility.BuildEntityUrl(zrcBaseUrl, new Guid(sParentKeys[0]), "zaken"); }
                }
            }

            return message;
        }

        /// <summary>
        /// Sends an extra notification when a folder update touched the mapped status or result
        /// field, and reports through the out flag whether the normal case-changed message should
        /// still go out.
        /// </summary>
        private void SendNotificationForStatusOrResultIfChanged(ItemEvent oItemEvent, Message oMessage, out bool bSendCaseChangedNotification)
        {
            // Set before any work so that every early return or caught exception leaves the
            // case-changed notification enabled.
            bSendCaseChangedNotification = true;
            try
            {
                if ((null == oItemEvent) || (null == oMessage)) { return; }

                // A null EventData throws on Length and is caught below, which also leaves the
                // flag true.
                string sEventData = oItemEvent.EventData;
                if (sEventData.Length == 0) { return; }                

                string[] sESevents = sEventData.Split(new char[] { '\u0002' });
                if ((null == sESevents) || (sESevents.Length == 0)) { return; }

                // With a single part there is no field-change data, so only the case-changed
                // notification is sent.
                if (sESevents.Length > 1)
                {
                    sEventData = DornenoGlobal.ConvertNullAndTrim(sESevents[1]);
                    string[] sFieldChanges = sEventData?.Split(new char[] { '\u0002' });
                    if ((null == sFieldChanges) || (sFieldChanges.Length == 0)) { return; }

                    string sChanneltype = string.Empty, sResourceURL = string.Empty;
                    IGaltaNia oItem = GaltaNia.GetIGaltaNiaFromExpiringCache(oItemEvent.ItemKey, Application, "FOLDER");
                    string sDornenoStatusFieldName = MappersCommon.GetDornenoFieldFromFieldMap(oItem, "status");
                    string sDornenoResultFieldName = MappersCommon.GetDornenoFieldFromFieldMap(oItem, "resultaat");

                    if (sEventData.Contains(sDornenoStatusFieldName + "\u0003"))
                    {
                        sChanneltype = "status";
                        sResourceURL = oMessage.ResourceUrl.ToString().Replace("/zaken/", "/statussen/");
                    }
                    else if (sEventData.Contains(sDornenoResultFieldName + "\u0003"))
                    {
                        sChanneltype = "resultaat";
                        sResourceURL = oMessage.ResourceUrl.ToString().Replace("/zaken/", "/resultaten/");
                    }

                    if(!string.IsNullOrEmpty(sChanneltype))
                    {
                        // The copy keeps the original channel, kenmerken and dates, and changes
                        // only Resource and ResourceUrl, for example ".../zaken/{guid}" becomes
                        // ".../statussen/{guid}".
                        Message oMessageStandardStatusNotification = new Message(oMessage);
                        oMessageStandardStatusNotification.Resource = sChanneltype;
                        oMessageStandardStatusNotification.ResourceUrl = new Uri(sResourceURL);
                        bool bStatusNoticationSent = this.SendNotificationMessageToNRC(oMessageStandardStatusNotification);

                        // The case-changed message is suppressed only when exactly one
                        // field-change entry exists and the status or result send succeeded.
                        if(1 == sFieldChanges.Length && bStatusNoticationSent) { bSendCaseChangedNotification = false; }
                    }
                }
            }
            catch (Exception eeeEx)
            {
                Trace.WriteLine(eeeEx);
            }
        }

        /// <summary>
        /// Builds the kenmerken dictionary for the message: for a folder its zaaktype URL and
        /// confidentiality, for a document its informatieobjecttype URL and confidentiality; empty
        /// values are left out, and any other type gives an empty dictionary.
        /// </summary>
        private Dictionary<string, string> GetKenmerken(string sEventItemType, string sEventItemKey)
        {
            //Extracts informatieobjecttype and vertrouwelijkheidaanduiding..
            //Source : https://vng-realisatie.github.io/gemma-zaken/standaard/notificaties/index
            Dictionary<string, string> kenmerken = new Dictionary<string, string>();

            sEventItemType = sEventItemType.ToUpper();
            // Upper-casing the type first makes both the cache lookup and the switch
            // case-insensitive.
            IGaltaNia oItem = GaltaNia.GetIGaltaNiaFromExpiringCache(sEventItemKey, Application, sEventItemType);

            Dictionary<string, string> dZgwProperties = new Dictionary<string, string>();
            // The ZTC root URL with the version prefix is passed to the mappers under the
            // "zaaktypenUrl" key.
            dZgwProperties.Add("zaaktypenUrl", this.Application.Config.ZgwZtcExternalApi.ApiRootUrl?.BuildUrl(this.m_sApiVersionPrefix));

            switch (sEventItemType)
            {
                case "FOLDER":
                    
                    string sZaaktypeUrl = Dorneno.Zgw.Zrc.Mappers.ZaakMapper.GetZaakTypeUrl((IGaltaNiaFolder)oItem, Application, dZgwProperties);
                    if (!string.IsNullOrEmpty(sZaaktypeUrl)) { kenmerken.Add("zaaktype", sZaaktypeUrl); }
                    if (oItem?.Container?.MetaDataItem != null)
                    {
                        // Folder confidentiality is read from the TEXT9 column of the container's
                        // metadata item, with spaces turned into underscores, for example "a b"
                        // becomes "a_b".
                        string sVertrouwelijkheidaanduiding = DornenoGlobal.ConvertNullAndTrim(((IGaltaNia)oItem.Container.MetaDataItem).ItemDataRow["TEXT9"])?.Replace(' ', '_');
                        if (!string.IsNullOrEmpty(sVertrouwelijkheidaanduiding)) { kenmerken.Add("vertrouwelijkheidaanduiding", sVertrouwelijkheidaanduiding); }
                    }
                    break;

                case "DOCUMENT":
                    
                    // For a document, the item service works out both values, and the
                    // confidentiality lookup also receives the informatieobjecttype URL found just
                    // above.
                    string sInformatieobjecttypeUrl = m_zgwItemSvc.GetInformatieobjectTypeUrl((IGaltaNiaDocument)oItem, Application, dZgwProperties);
                    if (!string.IsNullOrEmpty(sInformatieobjecttypeUrl)) { kenmerken.Add("informatieobjecttype", sInformatieobjecttypeUrl); }

                    string sIOVertrouwelijkheidaanduiding = m_zgwItemSvc.GetInformatieobjectConfidentiality((IGaltaNiaDocument)oItem, new Guid(sEventItemKey), sInformatieobjecttypeUrl);
                    if (!string.IsNullOrEmpty(sIOVertrouwelijkheidaanduiding)) { kenmerken.Add("vertrouwelijkheidaanduiding", sIOVertrouwelijkheidaanduiding); }
                    break;

                default: 
                    break; 
            }

            return kenmerken;
        }

        /// <summary>
        /// To be called once if the service stops.
        /// </summary>
        public override void OnServiceStop()
        {
            base.OnServiceStop();
        }
    }
}
