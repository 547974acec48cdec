/*
 * Forwards queued item events to outside subscribers, which are either plugin assemblies loaded
 * from disk or WCF services reached over HTTP. DoWork reads the pending item events again and
 * again. For each item key, ProcessEventsForItemKey walks that item's events, finds the owning
 * book key, gathers the matching subscriptions and hands each one to ProcessSubscription, which
 * authenticates the subscriber and delivers the event with retries. The instance field EventData
 * holds the payload of the event row being handled and several helpers read it, so SetEventData
 * must run first for each row. Failed deliveries go to a failed-event record, handled rows are
 * deleted, running totals come out through ProcessData, and Init must be called before DoWork.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using VelviVia.Events.Interface;
using VelviVia.Events.Subscription;
using VelviVia.Exceptions;
using VelviVia.Mapping;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Elastic.Apm.Api;

namespace VelviVia.Events.BackgroundTasks
{
    /// <summary>
    /// Reverses the natural order of any IComparable type; ProcessData uses it to list its keys
    /// from highest to lowest.
    /// </summary>
    class DescendingComparer<T> : IComparer<T> where T : IComparable<T>
    {
        public int Compare( T left, T right )
        {
            // Swapping the operands flips the sign: Compare("A", "B") returns "B".CompareTo("A"),
            // which is positive, so "A" sorts after "B".
            return right.CompareTo(left);
        }
    }

    /// <summary>
    /// One forwarding worker: the application context set by Init, counters for the ProcessData
    /// report, and per-row state that the helper methods share.
    /// </summary>
    public class VelviViaForwardItemEvents
    {
        /// <summary>
        /// Has the Windows service attemted to stop the item event forwarding.
        /// </summary>
        public static bool ServiceStopping				{ get; set; }
        /// <summary>
        /// Is this service performing work.
        /// </summary>
        public bool Working								{ get; set; }

        /// <summary>
        /// Every database, configuration and item call in this class goes through this context, so
        /// none of them can work until Init assigns it.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;
        private SortedDictionary<string, string> m_ProcessData;
        /// <summary>
        /// These counters only ever grow for the life of the instance; nothing resets them between
        /// passes of DoWork.
        /// </summary>
        private Int32 m_iProcessedEvents;
        private Int32 m_iFailedEvents;
        private Int32 m_iTotalEvents;
        /// <summary>
        /// Payload of the item event row being handled, or null when its EVENT_DATA column is null.
        /// SetEventData overwrites it for each row, and GetBookKeyForCurrentItemEvent and
        /// RegisterItemEventFailed read it afterwards.
        /// </summary>
        public string EventData;
        /// <summary>
        /// Cache of the configured priority application keys. IsPriorityItemEventApplication fills
        /// it on first use and it is kept for the life of the instance, so later changes to that
        /// setting are not seen here.
        /// </summary>
        private string[] m_asPriorityItemEventApplicationKeys;

        public VelviViaForwardItemEvents()
        {
            // With the descending comparer the report keys come out as TOTAL, REMAINING,
            // PROCESSED, FAILED, since T > R > P > F.
            m_ProcessData = new SortedDictionary<string, string>( new DescendingComparer<string>() );
        }

        public Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                return m_App;
            }
        }

        public SortedDictionary<string, string> ProcessData
        {
            get
            {
                // Each read refreshes the four counter entries before returning the shared
                // dictionary. Remaining is total minus processed minus failed: for 10, 6 and 3 it
                // is 1. ProcessEventsForItemKey raises the total as soon as it reads a row, and
                // raises processed or failed only after delivery. The difference therefore counts
                // rows still in flight or rows left behind by an exception.
                SetProcessDataValues( "VELVIVIA_EVENTSTOTAL", m_iTotalEvents.ToString() );
                SetProcessDataValues( "VELVIVIA_EVENTSPROCESSED", m_iProcessedEvents.ToString() );
                SetProcessDataValues( "VELVIVIA_EVENTSFAILED", m_iFailedEvents.ToString() );
                SetProcessDataValues( "VELVIVIA_EVENTSREMAINING", ( m_iTotalEvents - ( m_iProcessedEvents + m_iFailedEvents ) ).ToString() );
                return m_ProcessData;
            }
        }

        /// <summary>
        /// Stores the application context and asks ItemEvent to create its indexes; this has to
        /// happen before DoWork.
        /// </summary>
        public void Init( Dorneno.DornenoApp.App app )
        {
            m_App = app;
            ItemEvent.CreateIndexes( app );
        }

        /// <summary>
        /// Do the work; get the item events and forward them
        /// </summary>
        public void DoWork()
        {
            // Set when a priority event interrupts a pass; the next pass then starts at once,
            // without the cleanup and the sleep.
            bool bRestartLoop = false;
            try
            {
                Working = true;
                // The singleton is disposed on every exit from this block, including the returns
                // taken while the service is stopping.
                using ( var serviceSingleton = new Dorneno.DornenoApp.Singleton( this.DornenoApp, Dorneno.DornenoApp.SingletonTask.VelviViaForwardItemEvents ) )
                {
                    // When Acquire returns false the method sleeps below and returns without
                    // reading any events.
                    if ( serviceSingleton.Acquire( 2 ) )
                    {
                        do
                        {
                            // This is needed to make sure that all filters are reset
                            m_App.DataConn.RemoveSession();

                            // A fresh ItemEvent reader is created for each pass, after the session
                            // reset above.
                            ItemEvent oItemEvent = new ItemEvent( this.DornenoApp );
                            using ( IDataReader drItemEvent = oItemEvent.GetItemEvents() )
                            {
                                // Called once per pass, right after the pending event list has
                                // been opened.
                                serviceSingleton.Update();
                                if ( drItemEvent != null )
                                {
                                    // Tracks "itemKey|eventType" pairs already handled in this
                                    // pass. Every ProcessEventsForItemKey call of the pass shares
                                    // it, so an item key that shows up twice in the reader still
                                    // has each event type handled at most once.
                                    HashSet<string> alProcessedEvents = new HashSet<string>();
                                    EventSubscription oEventSubscription = new EventSubscription( this.DornenoApp );
                                    while ( drItemEvent.Read() )
                                    {
                                        // Stopping is checked before every row, so a stop request
                                        // ends the pass in the middle of the reader; the return
                                        // skips the cleanup and the sleep.
                                        if ( VelviViaForwardItemEvents.ServiceStopping )
                                        {
                                            return;
                                        }

                                        // Happens when a priority application has pending events
                                        // and this row does not come from one. The pass is
                                        // abandoned and a new one begins without cleanup or
                                        // waiting.
                                        if ( ShouldRestartLoop( drItemEvent ) )
                                        {
                                            Trace.WriteLine( "Restarting Connect event forwarder because a new CONNECT application event was received." );
                                            bRestartLoop = true;
                                            break;
                                        }

                                        // ShouldProcessItemEvent also loads EventData for this
                                        // outer row as a side effect.
                                        if ( ShouldProcessItemEvent( drItemEvent ) )
                                        {
                                            string sItemKey = DornenoGlobal.ConvertNullAndTrim( drItemEvent[ "ITEM_KEY" ] );
                                            ProcessEventsForItemKey( oItemEvent, alProcessedEvents, oEventSubscription, sItemKey );
                                        }
                                    }
                                }
                            }
                            if ( VelviViaForwardItemEvents.ServiceStopping )
                            {
                                return;
                            }

                            if ( bRestartLoop )
                            {
                                bRestartLoop = false;
                            }
                            else
                            {
                                // Only after a full, uninterrupted pass are events without event
                                // data removed and the wait taken.
                                oItemEvent.RemoveItemEventsWithNullEventData();
                                // The configured interval is in seconds: a value of 30 waits 30000
                                // milliseconds before the next pass.
                                Thread.Sleep( this.DornenoApp.Config.EventForwardingInterval * 1000 );
                            }
                        } while ( !VelviViaForwardItemEvents.ServiceStopping );
                    }
                    else
                    {
                        // Wait a moment... (1 minute?)
                        Thread.Sleep( 60000 );
                    }
                }
            }
            catch ( Exception oException )
            {
                // Any exception ends DoWork after tracing; the finally still clears Working.
                Trace.WriteLine( oException );
            }
            finally
            {
                Working = false;
            }
        }

        /// <summary>
        /// Handles every pending event of one item. For each row it loads EventData, counts the row
        /// and may queue a final-unlink event. If this item and event type pair is new for the pass
        /// and the item type qualifies, it finds the book key, gathers subscriptions and delivers.
        /// Every row is then deleted whether or not delivery worked; a failure is kept only through
        /// the failed-event record written in ProcessSubscription.
        /// </summary>
        private void ProcessEventsForItemKey( ItemEvent oItemEvent, HashSet<string> alProcessedEvents, EventSubscription oEventSubscription, string sItemKey )
        {
            using ( IDataReader drItemData = oItemEvent.GetEventsForItem( sItemKey ) )
            {
                if ( drItemData != null )
                {
                    while ( drItemData.Read() )
                    {
                        // Must come first for the row, because GetBookKeyForCurrentItemEvent and
                        // RegisterItemEventFailed read EventData.
                        SetEventData( drItemData );
                        m_iTotalEvents++;

                        bool bSuccess = false;
                        // Runs for every row, including rows skipped below as duplicates.
                        CheckAndRegisterFinalUnlinkEvent( drItemData );
                        string sEventType = DornenoGlobal.ConvertNullAndTrim( drItemData[ "EVENTTYPE_KEY" ] );
                        string sBookKey = string.Empty;
                        string sItemType = DornenoGlobal.ConvertNullAndTrim( drItemData[ "ITEMTYPE_KEY" ] );
                        // Only the first row of each event type per item is delivered in a pass.
                        // Later rows of the same type fall through with bSuccess still false, so
                        // they are counted as failed and deleted unsent.
                        if ( !alProcessedEvents.Contains( sItemKey + "|" + sEventType ) )
                        {
                            // Qualifying types are the root item types, BLOB and related custom
                            // types. A type matches only when it stands between two pipes in the
                            // combined text. With a root list of "|CASE|" the text is
                            // "|CASE|BLOB|", so "blob" and "Case" match (case is ignored) while
                            // "CAS" does not. Rows of any other type are counted as failed and
                            // deleted.
                            if ( ( this.DornenoApp.Item.RootItemTypes + "BLOB|" ).IndexOf( "|" + sItemType + "|", StringComparison.InvariantCultureIgnoreCase ) > -1 || this.DornenoApp.Item.IsRelatedCustomItemType( sItemType ) )
                            {
                                // Opens an APM transaction named after the event type; it covers
                                // the lookup and the delivery and ends when the block is left.
                                using ( new Dorneno.EvdaBex.Apm.Transaction( "Item Event [" + DornenoGlobal.FirstUpper( sEventType.ToLower() ) + "]", "itemevent" ) )
                                {
                                    sBookKey = GetBookKeyForCurrentItemEvent( sItemKey, sEventType, sItemType );
                                    DataTable dtEventSubscription = oEventSubscription.GetSubscriptionList( sBookKey );
                                    // For link-type events, the subscriptions of the linked item's
                                    // book are added to those of the item's own book.
                                    if ( string.Compare( sEventType, "LINK", true ) == 0 || string.Compare( sEventType, "UNLINK", true ) == 0 || string.Compare( sEventType, "FINALUNLINK", true ) == 0 )
                                    {
                                        // sBookKey is reused here; if the linked item gives no
                                        // book key, the first subscription list is kept as it is.
                                        sBookKey = GetLinkedItemBookKey( DornenoGlobal.ConvertNullAndTrim( drItemData[ "ITEMEVENT_KEY" ] ) );
                                        if ( sBookKey.Length > 0 )
                                        {
                                            dtEventSubscription = GetLinkUnlinkEventSubscription( oEventSubscription, sBookKey, dtEventSubscription );
                                        }
                                    }

                                    // bSuccess is still false when passed in, so an event with no
                                    // subscriptions comes back as failed.
                                    bSuccess = ProcessEventSubscriptionList( drItemData, sItemKey, bSuccess, sEventType, sItemType, dtEventSubscription );
                                }

                                // The pair is recorded even when delivery failed, so a failed
                                // event type is not tried again for this item in the same pass.
                                alProcessedEvents.Add( sItemKey + "|" + sEventType );
                            }
                        }
                        if ( bSuccess )
                        {
                            m_iProcessedEvents++;
                        }
                        else
                        {
                            m_iFailedEvents++;
                        }

                        // The delete comes after delivery, so an exception earlier in this
                        // iteration leaves the row in place for a later pass.
                        ItemEvent.Delete( this.DornenoApp, DornenoGlobal.ConvertNullAndTrim( drItemData[ "ITEMEVENT_KEY" ] ) );
                    }
                }
            }
        }

        /// <summary>
        /// Delivers one event to each subscription allowed for it and returns true only if every
        /// attempted delivery worked. A null or empty list returns the incoming bStatus unchanged.
        /// The call is written before "&amp;&amp; bStatus", so every allowed subscription is still
        /// called after an earlier one failed; with the operands swapped, short-circuiting would
        /// skip the rest.
        /// </summary>
        private Boolean ProcessEventSubscriptionList( IDataReader drItemEventData, string sItemKey, bool bStatus, string sEventType, string sItemType, DataTable dtEventSubscription )
        {
            if ( dtEventSubscription != null && dtEventSubscription.Rows.Count > 0 )
            {
                // Starts from true, and each delivery result is ANDed in.
                bStatus = true;
                bool bExecuteEvent = true;
                // For DESTROY the item may no longer exist, so the filter uses the item type
                // stored on the row instead of a loaded object.
                if ( string.Compare( sEventType, "DESTROY", true ) == 0 )
                {
                    foreach ( DataRow drSubscription in dtEventSubscription.Rows )
                    {
                        bExecuteEvent = true;
                        string sEntityTypeKey = DornenoGlobal.ConvertNullAndTrim( drSubscription[ "ENTITYTYPE_KEY" ] );
                        // Document items go only to CASEDOCUMENT subscriptions and other items
                        // only to the rest. DOCUMENT with CASEDOCUMENT is sent and DOCUMENT with
                        // any other entity type is not. A non-document with CASEDOCUMENT is not
                        // sent, and a non-document with any other entity type is.
                        if ( string.Compare( sItemType, "DOCUMENT", true ) == 0 && string.Compare( sEntityTypeKey, "CASEDOCUMENT", true ) != 0 )
                            bExecuteEvent = false;
                        if ( string.Compare( sItemType, "DOCUMENT", true ) != 0 && string.Compare( sEntityTypeKey, "CASEDOCUMENT", true ) == 0 )
                            bExecuteEvent = false;
                        if ( bExecuteEvent )
                            bStatus = ProcessSubscription( drSubscription, drItemEventData ) && bStatus;
                    }
                }
                else
                {
                    // Other event types load the item; if it is not found, no subscription is
                    // called and the status stays true.
                    IGaltaNia oIGaltaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey( sItemKey, this.DornenoApp );
                    string sEntityTypeKey = string.Empty;
                    if ( oIGaltaNia != null )
                    {
                        foreach ( DataRow drSubscription in dtEventSubscription.Rows )
                        {
                            bExecuteEvent = true;
                            sEntityTypeKey = DornenoGlobal.ConvertNullAndTrim( drSubscription[ "ENTITYTYPE_KEY" ] );
                            // Subscriptions without an entity type are skipped here.
                            if ( sEntityTypeKey.Length > 0 )
                            {
                                if ( string.Compare( oIGaltaNia.ItemType, "DOCUMENT", true ) == 0 )
                                {
                                    // For DELETE and FINALUNLINK of a document already marked
                                    // deleted, AllowDeleted is turned on before delivery. The
                                    // match is exact on the uppercased type between pipes, so
                                    // "delete" matches and "DEL" does not.
                                    if ( ( "|DELETE|FINALUNLINK|" ).IndexOf( "|" + sEventType.ToUpper() + "|" ) > -1 && oIGaltaNia.IsDeleted )
                                    {
                                        oIGaltaNia.AllowDeleted = true;
                                    }

                                    // Exclusive document items go only to CASEDOCUMENT
                                    // subscriptions. Other documents go to every subscription that
                                    // has an entity type, and non-documents never go to
                                    // CASEDOCUMENT ones.
                                    if ( ( oIGaltaNia as IGaltaNiaDocument ).IsExclusiveDocumentItem && string.Compare( sEntityTypeKey, "CASEDOCUMENT", true ) != 0 )
                                        bExecuteEvent = false;
                                }
                                else if ( string.Compare( oIGaltaNia.ItemType, "DOCUMENT", true ) != 0 && string.Compare( sEntityTypeKey, "CASEDOCUMENT", true ) == 0 )
                                    bExecuteEvent = false;

                                if ( bExecuteEvent )
                                    bStatus = ProcessSubscription( drSubscription, drItemEventData ) && bStatus;
                            }
                        }
                    }
                }
            }
            return bStatus;
        }

        /// <summary>
        /// Merges the subscriptions of a second book into the first list and returns the result,
        /// matching rows on EVENTSUBSCRIPTION_KEY: a first list of S1, S2 and a second of S2, S3
        /// give S1, S2, S3. If the first list is null or empty, the second replaces it. If the
        /// second is null or empty, the first comes back unchanged.
        /// </summary>
        private static DataTable GetLinkUnlinkEventSubscription( EventSubscription oEventSubscription, string sBookKey, DataTable dtEventSubscription )
        {
            DataTable dtTempEventSubscription = oEventSubscription.GetSubscriptionList( sBookKey );
            if ( dtTempEventSubscription != null && dtTempEventSubscription.Rows.Count > 0 )
            {
                if ( dtEventSubscription != null && dtEventSubscription.Rows.Count > 0 )
                {
                    // Rows.Find needs a primary key, and setting one throws if the first list has
                    // duplicate or null keys.
                    dtEventSubscription.PrimaryKey = new DataColumn[] { dtEventSubscription.Columns[ "EVENTSUBSCRIPTION_KEY" ] };
                    foreach ( DataRow drTemp in dtTempEventSubscription.Rows )
                    {
                        if ( dtEventSubscription.Rows.Find( drTemp[ "EVENTSUBSCRIPTION_KEY" ] ) == null )
                        {
                            // A DataRow cannot be added to a second table, so the values are
                            // copied into a new row. This relies on both tables having the same
                            // column order; both come from GetSubscriptionList.
                            DataRow drNewRow = dtEventSubscription.NewRow();
                            drNewRow.ItemArray = drTemp.ItemArray;
                            dtEventSubscription.Rows.Add( drNewRow );
                        }
                    }
                }
                else
                    dtEventSubscription = dtTempEventSubscription;
            }
            return dtEventSubscription;
        }

        /// <summary>
        /// For DESTROY the key comes from EventData: through the BLOBLINKEDDOCUMENTBOOKKEY entry
        /// for BLOB items, and from the first field otherwise. EventData must therefore already
        /// hold this row's payload. Other events ask for the item's parent, and for BLOB items for
        /// the parent of that parent.
        /// </summary>
        private string GetBookKeyForCurrentItemEvent( string sItemKey, string sEventType, string sItemType )
        {
            string sBookKey;
            // Event the contained item no longer exists let's use the data stored with the event to find the application.
            // If we don't find an application we don't forward the event.
            if ( string.Compare( sEventType, "DESTROY", true ) == 0 )
            {
                if ( string.Compare( sItemType, "BLOB", true ) == 0 )
                {
                    sBookKey = GetBlobLinkedDocumentBookKey( EventData );
                }
                else
                {
                    sBookKey = GetParentKey( EventData );
                }
            }
            else
            {
                sBookKey = this.DornenoApp.Item.GetItemParent( sItemKey );
                if ( string.Compare( sItemType, "BLOB", true ) == 0 )
                {
                    sBookKey = this.DornenoApp.Item.GetItemParent(sBookKey);
                }
            }
            return sBookKey;
        }

        /// <summary>
        /// Check if the ongoing loop to forward events should be restarted
        /// </summary>
        /// <param name="drItemEventData">Current data row from the database with information about the event processed</param>
        /// <returns></returns>
        private bool ShouldRestartLoop(IDataReader drItemEventData)
        {
            // Returns true only when three things hold: priority processing is on, the current
            // row's application is not a priority one, and at least one pending priority event
            // exists. Any exception is traced and gives false, so the pass goes on.
            try
            {
                if(this.DornenoApp.Config.PriorityItemEventProcessing)
                {
                    var applicationKey = DornenoGlobal.ConvertNullAndTrim(drItemEventData["APPLICATION_KEY"]);
                    if(!IsPriorityItemEventApplication(applicationKey))
                    {
                        // The filter text comes from ItemEvent, and the hint points the database
                        // at the application-key index.
                        var query = this.DornenoApp.DataConn.AddIndexHint("SELECT COUNT(*) FROM ITEMEVENT WHERE " + ItemEvent.PriorityItemEventFilterSQL(this.DornenoApp), Index.VelviViaForwardItemEvents_ItemEvent_ApplicationKey);
                       
                        // Because MSSQL does not support the row limiting operator "LIMIT", we use "TOP" and select nested in a temporary table.
                        if(this.DornenoApp.DataConn.DbType == DbProvider.Mssql)
                        {
                            // On MSSQL the count becomes an existence test: "SELECT COUNT(*) FROM
                            // ITEMEVENT WHERE f" turns into "SELECT COUNT(1) FROM (SELECT TOP 1 *
                            // FROM ITEMEVENT WHERE f) C", which yields 0 or 1. The rewrite only
                            // takes effect if AddIndexHint leaves the "SELECT COUNT(*)" text
                            // intact.
                            query = query.Replace("SELECT COUNT(*)", "SELECT COUNT(1) FROM (SELECT TOP 1 *") + ") C";
                        }

                        return this.DornenoApp.DataConn.SqlFirstNum(query) > 0;                    
                    }
                } 
            }
            catch(Exception exception)
            {
                System.Diagnostics.Trace.Write(exception);
            }
            return false;
        }

        /// <summary>
        /// Check if the application key belongs to a priority item event application
        /// </summary>
        /// <param name="sApplicationKey">Application key from the current item event event processed</param>
        /// <returns></returns>
        private bool IsPriorityItemEventApplication(string sApplicationKey)
        {
            // A key counts as priority when it matches an entry in the configured pipe-separated
            // list, ignoring case. With no list configured, any key starting with "CONNECT"
            // counts, so "connectweb" qualifies. Null or empty keys and exceptions give false.
            try
            {
                if(!string.IsNullOrEmpty(sApplicationKey))
                {
                    if(string.IsNullOrEmpty(this.DornenoApp.Config.PriorityItemEventApplicationKeys))
                    {
                        return sApplicationKey.StartsWith("CONNECT", StringComparison.OrdinalIgnoreCase);
                    }
                    if(m_asPriorityItemEventApplicationKeys == null)
                    {
                        // Split keeps empty entries, so "A||B" gives "A", "" and "B". The empty
                        // entry can never match, because empty keys were already rejected above.
                        m_asPriorityItemEventApplicationKeys = this.DornenoApp.Config.PriorityItemEventApplicationKeys.Split('|');
                    }

                    foreach (string sPriorityItemEventApplicationKey in m_asPriorityItemEventApplicationKeys)
                        if (string.Compare(sPriorityItemEventApplicationKey, sApplicationKey, true) == 0)
                            return true;
                }
            }
            catch(Exception exception)
            {
                System.Diagnostics.Trace.Write(exception);
            }
            return false;
        }

        /// <summary>
        /// Check considering the data of the item event to be processed if the event should be forwarded to Connect subscribers
        /// </summary>
        /// <param name="drItemEventData">Current data row from the database with information about the event processed</param>
        /// <returns></returns>
        private bool ShouldProcessItemEvent(IDataReader drItemEventData)
        {
            // Starts as true, so an error while loading the payload lets the event through.
            bool bProcessEvent = true;
            try
            {
                // Side effect: EventData now holds this outer row's payload, and
                // ProcessEventsForItemKey reloads it for each of the item's rows.
                SetEventData(drItemEventData);
                // if the item event has no data set, ignore the event - issue #31
                if (this.DornenoApp.Config.ConnectNoEmptyItemEvents && EventData != null && EventData.Contains("DONOTPROCESSEMPTYCHAINUPDATE"))
                {
                    // The event is skipped only when the configuration flag is on and the payload
                    // contains the marker text; a null payload is processed.
                    bProcessEvent = false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return bProcessEvent;
        }

        /// <summary>
        /// Stores the row's payload in EventData. A database null gives null; otherwise the value
        /// comes from a separate blob read of EVENT_DATA keyed by ITEMEVENT_KEY, not from the value
        /// in the reader.
        /// </summary>
        private void SetEventData(IDataReader drItemEventData)
        {
            if (drItemEventData.IsDBNull(ItemEvent.ItemEventDataReaderFieldIndex("EVENT_DATA")))
            {
                EventData = null;
                return;
            }

            // The maximum size allowed by the OleDBEmulator of Reads is 4MB, but that will also only work if the sql-data type is NTEXT
            EventData = this.DornenoApp.DataConn.GetBlobColumn("ITEMEVENT", "ITEMEVENT_KEY", DornenoGlobal.ConvertNullAndTrim(drItemEventData["ITEMEVENT_KEY"]), "EVENT_DATA");
        }

        private string GetBlobLinkedDocumentBookKey( string sEventData )
        {
            string sBookKey = string.Empty;

            try
            {
                if (sEventData.Length == 0)
                {
                    return sBookKey;
                }

                string[] asItemEventData = sEventData.Split('\u0002');

                if (asItemEventData == null || asItemEventData.Length == 0)
                {
                    return sBookKey;
                }

                string sBlobData = asItemEventData.Where(data => data.StartsWith("BLOBLINKEDDOCUMENTBOOKKEY")).FirstOrDefault<string>();

                if (string.IsNullOrEmpty(sBlobData))
                {
                    return sBookKey;
                }

                string[] asBlobLinkedDocument = sBlobData.Split('\u0003');
                if (asBlobLinkedDocument.Length > 1)
                {
                    sBookKey = DornenoGlobal.ConvertNullAndTrim(asBlobLinkedDocument[1]);
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex.Message );
                sBookKey = string.Empty;
            }
            return sBookKey;
        }

        private string GetParentKey( string sEventData )
        {
            string sParentKey = string.Empty;
            if (string.IsNullOrEmpty(sEventData))
            {
                return sParentKey;
            }
            string[] asItemEventData = sEventData.Split('\u0002');
            if (asItemEventData == null || asItemEventData.Length == 0)
            {
                return sParentKey;
            }
            sParentKey = DornenoGlobal.ConvertNullAndTrim(asItemEventData[0]);
            return sParentKey;
        }

        /// <summary>
        /// Delivers one event to one subscription and returns whether it worked. The handler comes
        /// from the ASSEMBLY path when one is set, otherwise from the URL over WCF. A fresh random
        /// nonce goes out with the credentials request, and the subscriber is checked by HMAC or by
        /// password. The payload is then built for the subscription's entity definition and
        /// HandleEvent is called. Failures are traced and written to the failed-event record, and a
        /// WCF channel is closed in the finally.
        /// </summary>
        private bool ProcessSubscription( DataRow drSubscription, IDataReader drItemEventData )
        {
            bool bStatus = true;
            // The retry limit is read separately for the credentials call and for the delivery
            // call; only WCF handlers are retried.
            int iConnectEventMaxRetryCount = 0;
            int iConnectEventRetryCounter = 0;
            bool bRetry = false;
            bool bIsAssembly = false;

            string sProcessError = string.Empty;
            string sItemEventKey = string.Empty;
            IEventHandler oIEventHandler = null;
            // The span is checked for null before each use below.
            ISpan oSpanSubscription = null;
            try
            {
                oSpanSubscription = Dorneno.EvdaBex.Apm.Transaction.CreateSpanForCurrentTransaction("ProcessSubscription", "external", "http", "query");
                sItemEventKey = DornenoGlobal.ConvertNullAndTrim( drItemEventData[ "ITEMEVENT_KEY" ] );
                string sAssembly = DornenoGlobal.ConvertNullAndTrim( drSubscription[ "ASSEMBLY" ] );

                // A non-empty ASSEMBLY column selects the plugin path. It also decides which error
                // texts are used and whether the channel is closed.
                bIsAssembly = sAssembly.Length > 0;
                if ( bIsAssembly )
                {
                    if ( oSpanSubscription != null )
                    {
                        oSpanSubscription.Context.Http = new Http() { Url = sAssembly };
                    }
                    // CreateInstance and CreateChannel return null on failure or an empty URL, and
                    // with a null handler nothing is sent.
                    oIEventHandler = CreateInstance( sAssembly );
                }
                else
                {
                    string sURL = DornenoGlobal.ConvertNullAndTrim( drSubscription[ "URL" ] );
                    if ( oSpanSubscription != null )
                    {
                        oSpanSubscription.Context.Http = new Http() { Url = sURL };
                    }
                    oIEventHandler = CreateChannel( sURL );
                }

                if ( oIEventHandler != null )
                {
                    ConnectCredentials connectCredentials = null;
                    string receivedHmac = null;
                    string receivedHmacNonce = null;
                    string returnedHmac = null;
                    // we need unique identifier, that's what Guids are for
                    var nonce = Guid.NewGuid().ToByteArray();
                    // no retries from this point - assembly does not have context
                    if ( bIsAssembly )
                    {
                        connectCredentials = oIEventHandler.ReturnCredentials();
                    }
                    else
                    {
                        // With a maximum of 2, a failing call is tried three times. After the
                        // first and second failures the counter is below 2, so the worker sleeps
                        // and tries again. After the third failure the counter is 2 and the
                        // exception is rethrown.
                        iConnectEventMaxRetryCount = m_App.Config.ConnectEventMaxRetryCount;
                        // retry as many times as configured
                        do
                        {
                            try
                            {
                                // The scope binds OperationContext.Current to this channel, so the
                                // outgoing header and the incoming response headers belong to this
                                // call only.
                                using ( new OperationContextScope( oIEventHandler as IContextChannel ) )
                                {
                                    // The nonce goes out Base64-encoded in the X-Dorneno-Nonce
                                    // request header.
                                    OperationContext.Current.OutgoingMessageProperties[ HttpRequestMessageProperty.Name ] = new HttpRequestMessageProperty()
                                    {
                                        Headers = { { "X-Dorneno-Nonce", Convert.ToBase64String( nonce ) } }
                                    };
                                    connectCredentials = oIEventHandler.ReturnCredentials();
                                    // The subscriber may answer with its HMAC of our nonce and
                                    // with a nonce of its own; each is null when the response
                                    // property or header is absent.
                                    receivedHmac = (OperationContext.Current.IncomingMessageProperties?[HttpResponseMessageProperty.Name] as HttpResponseMessageProperty)?.Headers.Get("X-Dorneno-HMAC");
                                    receivedHmacNonce = (OperationContext.Current.IncomingMessageProperties?[HttpResponseMessageProperty.Name] as HttpResponseMessageProperty)?.Headers.Get("X-Dorneno-Nonce");
                                }
                                bRetry = false;
                            }
                            catch ( Exception oException )
                            {
                                bRetry = iConnectEventRetryCounter < iConnectEventMaxRetryCount;
                                if ( bRetry )
                                {
                                    Thread.Sleep( m_App.Config.ConnectDelayForEventRetryMilliseconds );
                                    iConnectEventRetryCounter++;
                                }
                                else
                                {
                                    throw oException;
                                }
                            }
                        }
                        while ( bRetry );
                    }

                    // The span is labelled with the endpoint and the returned system identifier,
                    // then ended here, before authentication and delivery.
                    if ( oSpanSubscription != null )
                    {
                        oSpanSubscription.Context.Destination = new Destination() { Address = bIsAssembly ? sAssembly : DornenoGlobal.ConvertNullAndTrim( drSubscription[ "URL" ] ) };
                        oSpanSubscription.Context.Labels[ "System" ] = connectCredentials?.SystemIdentifier;
                        oSpanSubscription.End();
                    }

                    if ( connectCredentials != null )
                    {
                        ConnectSystem csSystem = new ConnectSystem( this.DornenoApp );
                        var sSystemCode = string.Empty;
                        var sUserName = string.Empty;
                        // SystemIdentifier carries both a system code and a user name. When a user
                        // name is present, it replaces DornenoApp.User on the shared application
                        // context.
                        csSystem.SplitSystemAndUserName( connectCredentials.SystemIdentifier, out sSystemCode, out sUserName, false );
                        if ( DornenoGlobal.ConvertNullAndTrim( sUserName ).Length > 0 )
                        {
                            this.DornenoApp.User = new DornenoUser( this.DornenoApp, sUserName );
                        }

                        // Try to validate system
                        bool hmacIsValid = false;
                        csSystem.SystemCode = sSystemCode;
                        // HMAC is tried only when the subscriber sent one and the secret column
                        // exists.
                        if ( !string.IsNullOrEmpty( receivedHmac ) && csSystem.ApiClientSecretColumnExists )
                        {
                            // The key is the Base64-decoded client secret. The check passes when
                            // the Base64 form of HMAC-SHA256 over our 16 nonce bytes equals the
                            // received header exactly.
                            var hmacSigner = new System.Security.Cryptography.HMACSHA256( Convert.FromBase64String( csSystem.ApiClientSecret ) );
                            hmacIsValid = ( Convert.ToBase64String(hmacSigner.ComputeHash( nonce ) ) == receivedHmac );
                            if ( hmacIsValid && !string.IsNullOrWhiteSpace( receivedHmacNonce ) && csSystem.ApiClientSecretColumnExists )
                            {
                                // If the subscriber also sent a nonce, its HMAC under the same
                                // secret is computed here and later sent in the X-Dorneno-HMAC
                                // header of the delivery call; otherwise returnedHmac stays null.
                                returnedHmac = Convert.ToBase64String( hmacSigner.ComputeHash( Convert.FromBase64String( receivedHmacNonce ) ) );
                            }
                        }

                        // A valid HMAC skips the password check; otherwise the system code,
                        // password and user name must pass ValidateSystem.
                        if ( hmacIsValid || csSystem.ValidateSystem( sSystemCode, connectCredentials.Password, sUserName ) )
                        {
                            string sEntityDefinitionKey = DornenoGlobal.ConvertNullAndTrim( drSubscription[ "ENTITYDEFINITION_KEY" ] );
                            // If loading fails with a non-business error, the exception is passed
                            // on and the subscription counts as failed.
                            ItemEventData oItemEventData = ( GetItemEventData( sItemEventKey, sEntityDefinitionKey, connectCredentials.SystemIdentifier ) );
                            // The counter is reset so delivery gets its own full set of retries,
                            // under the same rule as the credentials loop.
                            iConnectEventRetryCounter = 0;
                            bRetry = false;
                            iConnectEventMaxRetryCount = this.DornenoApp.Config.ConnectEventMaxRetryCount;
                            // retry as many times as configured
                            do
                            {
                                try
                                {
                                    using ( new OperationContextScope( oIEventHandler as IContextChannel ) )
                                    {
                                        // Sends the HMAC computed from the subscriber's nonce,
                                        // which may be null.
                                        OperationContext.Current.OutgoingMessageProperties[ HttpRequestMessageProperty.Name ] = new HttpRequestMessageProperty()
                                        {
                                            Headers= { { "X-Dorneno-HMAC", returnedHmac } }
                                        };
                                        oIEventHandler.HandleEvent( oItemEventData );
                                    }
                                    bRetry = false;
                                }
                                catch ( Exception oException )
                                {
                                    bRetry = iConnectEventRetryCounter < iConnectEventMaxRetryCount;
                                    if ( bRetry )
                                    {
                                        Thread.Sleep( this.DornenoApp.Config.ConnectDelayForEventRetryMilliseconds );
                                        iConnectEventRetryCounter++;
                                    }
                                    else
                                    {
                                        throw oException;
                                    }
                                }
                            }
                            while ( bRetry );
                        }
                        else
                        {
                            // A failed authentication counts as failed and is recorded below with
                            // the matching message.
                            bStatus = false;
                            if ( bIsAssembly )
                                sProcessError += "Client assembly failed to authenticate. Invalid credentials received.";
                            else
                                sProcessError += "Client WCF service failed to authenticate. Invalid credentials received.";
                        }
                    }
                }
            }
            catch ( BussinessException ex )
            {
                // A business exception with code "00017" leaves the status as it was and records
                // nothing. Any other code fails, with its message, the item event and subscription
                // keys, and the stack traces.
                if ( ex.Code != "00017" )
                {
                    bStatus = false;
                    sProcessError = ex.Message;
                    sProcessError = sProcessError + "Item event key :" + sItemEventKey + " and subscription key :" + DornenoGlobal.ConvertNullAndTrim( drSubscription[ "EVENTSUBSCRIPTION_KEY" ] );
                    if ( ex.StackTrace != null )
                    {
                        sProcessError = sProcessError + "Stack Trace: " + ex.StackTrace;
                    }
                    if ( ex.InnerException != null )
                    {
                        sProcessError = sProcessError + " Inner exception message :" + ex.InnerException.StackTrace;
                    }
                }
            }
            catch ( Exception ex)
            {
                // Any other exception, including one rethrown after the last retry, counts as
                // failed, with an availability message for the assembly or the WCF case.
                bStatus = false;
                if ( bIsAssembly )
                    sProcessError += "Client assembly was not available when data was sent.";
                else
                    sProcessError += "Client WCF service was not available when data was sent.";
                sProcessError = sProcessError + "Item event key :" + sItemEventKey + " and subscription key :" + DornenoGlobal.ConvertNullAndTrim( drSubscription[ "EVENTSUBSCRIPTION_KEY" ] );
                if ( ex.StackTrace != null )
                {
                    sProcessError = sProcessError + "Stack Trace: " + ex.StackTrace;
                }
                if ( ex.InnerException != null )
                {
                    sProcessError = sProcessError + " Inner exception message :" + ex.InnerException.StackTrace;
                }
                System.Diagnostics.Trace.WriteLine( ex );
            }
            finally
            {
                // Only WCF channels are closed; errors from Close are traced and ignored.
                if ( !bIsAssembly && oIEventHandler != null && oIEventHandler is IClientChannel )
                {
                    try
                    {
                        // There could be an exception, but this will happen when trying to connect to a non-existing service 
                        // Do nothing with this exception
                        (oIEventHandler as IClientChannel).Close();
                    }
                    catch ( Exception ex )
                    {
                        System.Diagnostics.Trace.Write( ex );
                    }
                }
                if ( oSpanSubscription != null )
                {
                    // The span gets 200 or 500 from the final status.
                    oSpanSubscription.Context.Http.StatusCode = bStatus ? 200 : 500;
                    oSpanSubscription.End();
                }
            }

            // A failure without a message gets a default text before it is traced and recorded.
            if ( !bStatus )
            {
                if ( string.IsNullOrEmpty( sProcessError ) )
                {
                    sProcessError = "The status returned by HandleEvent is false.";
                    sProcessError = sProcessError + "Item event key :" + sItemEventKey + " and subscription key :" + DornenoGlobal.ConvertNullAndTrim( drSubscription[ "EVENTSUBSCRIPTION_KEY" ] );
                }
                Trace.WriteLine( sProcessError );
                // RegisterItemEventFailed copies EventData, so EventData must still hold this
                // row's payload.
                RegisterItemEventFailed( drItemEventData, sProcessError );
            }

            return bStatus;
        }

        /// <summary>
        /// Builds the payload for one subscription by reloading the item event by key. The data
        /// class follows the event type, and UpdateBlob is reported as Update. Old and new entities
        /// are read for the entity definition, and InitiatedBy is the user name or, failing that,
        /// the source application. An empty key returns null. Business exceptions are rethrown for
        /// ProcessSubscription to sort out; others are traced and rethrown.
        /// </summary>
        private ItemEventData GetItemEventData( string sItemEventKey, string sEntityDefinitionKey, string sSystemUserName )
        {
            ItemEventData oItemEventData = null;
            try
            {
                if ( sItemEventKey.Length > 0 )
                {
                    ItemEvent oItemEvent = new ItemEvent( this.DornenoApp, sItemEventKey );
                    if ( oItemEvent != null )
                    {
                        oItemEventData = GetItemEventDataObject( oItemEvent.Type );
                        // SystemUserName is set before the entity getters below run.
                        oItemEvent.SystemUserName = sSystemUserName;
                        oItemEventData.EventType = oItemEvent.Type == ItemEvent.EventType.UpdateBlob ? ItemEvent.EventType.Update.ToString() : oItemEvent.Type.ToString();
                        oItemEventData.OldEntity = oItemEvent.GetOldEntityFromEvent( sEntityDefinitionKey );
                        oItemEventData.Entity = oItemEvent.GetEntityFromEvent( sEntityDefinitionKey );
                        if ( !String.IsNullOrEmpty( oItemEvent.UserName ) )
                            oItemEventData.InitiatedBy = oItemEvent.UserName;
                        else
                            oItemEventData.InitiatedBy = oItemEvent.SourceApplication;

                        // The cast works because GetItemEventDataObject makes a
                        // LinkUnlinkItemEventData for exactly these three types.
                        if ( oItemEvent.Type == ItemEvent.EventType.Link || oItemEvent.Type == ItemEvent.EventType.Unlink || ( oItemEvent.Type == ItemEvent.EventType.FinalUnlink ) )
                        {
                            ( oItemEventData as LinkUnlinkItemEventData ).LinkedEntity = oItemEvent.GetLinkedUnlinkedEntityFromEvent( sEntityDefinitionKey );
                        }
                    }
                }
            }
            catch ( BussinessException oBEx )
            {
                throw oBEx;
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
                throw;
            }
            return oItemEventData;
        }

        /// <summary>
        /// Writes a failed-event record copied from the reloaded item event, plus the current
        /// EventData and the reason. Errors are only traced, so a failed write does not stop
        /// forwarding.
        /// </summary>
        private void RegisterItemEventFailed( IDataReader drItemEventData, string sExceptionMessage )
        {
            try
            {
                ItemEventFailed oItemEventFailed = new ItemEventFailed(this.DornenoApp);
                ItemEvent oItemEvent = new ItemEvent( this.DornenoApp, DornenoGlobal.ConvertNullAndTrim( drItemEventData[ "ITEMEVENT_KEY" ] ) );
                oItemEventFailed.Type = oItemEvent.Type;
                oItemEventFailed.SourceApplication = oItemEvent.SourceApplication;
                oItemEventFailed.UserName = oItemEvent.UserName;
                oItemEventFailed.ItemType = oItemEvent.ItemType;
                oItemEventFailed.ItemKey = oItemEvent.ItemKey;
                oItemEventFailed.EventTimeStamp = oItemEvent.EventTimeStamp;
                oItemEventFailed.EventData = EventData;
                oItemEventFailed.FailedReason = sExceptionMessage;
                oItemEventFailed.Insert();
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
        }

        /// <summary>
        /// Builds a WCF client channel for a subscriber URL. It uses BasicHttpBinding with
        /// unlimited string content length, transport security for https addresses, and ten-minute
        /// open, send and close timeouts. A null or empty URL gives null.
        /// </summary>
        private static IEventHandler CreateChannel(string sUrl)
        {
            if (string.IsNullOrEmpty(sUrl))
            {
                return null;
            }

            var oBinding = new BasicHttpBinding();
            var oBindingQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            oBindingQuotas.MaxStringContentLength = int.MaxValue;

            oBinding.ReaderQuotas = oBindingQuotas;
            if (sUrl.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
            {
                oBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            }

            oBinding.CloseTimeout = new TimeSpan(0, 10, 0);
            oBinding.OpenTimeout = new TimeSpan(0, 10, 0);
            oBinding.SendTimeout = new TimeSpan(0, 10, 0);

            var oEndPointAddress = new EndpointAddress(sUrl);
            // A new factory is created on each call, and the caller closes the channel it returns.
            var oChannelFactory = new ChannelFactory<IEventHandler>(oBinding, oEndPointAddress);
            return oChannelFactory.CreateChannel();
        }

        /// <summary>
        /// Loads a plugin assembly from a file path and creates an instance of the first exported
        /// type that implements an interface named IEventHandler. Only the interface's simple name
        /// is matched, so any namespace qualifies. A load error, or no such type, gives null.
        /// </summary>
        private IEventHandler CreateInstance( string sAssembly )
        {
            IEventHandler oIEventHandler = null;
            try
            {
                Assembly pluginAssembly = Assembly.LoadFrom( sAssembly );
                Type[] tTypes = pluginAssembly.GetExportedTypes();
                bool bClassFound = false;
                Type tType = null;
                string sInterfaceName = "IEventHandler";
                // The loop stops at the first match, so when several types qualify, export order
                // decides which one is used.
                for ( int i = 0; i < tTypes.Length && !bClassFound; i++ )
                {
                    if ( tTypes[ i ].GetInterface( sInterfaceName, false ) != null )
                    {
                        tType = tTypes[ i ];
                        bClassFound = true;
                    }
                }
                if ( bClassFound )
                {
                    oIEventHandler = DornenoObjectManager.InstantiatePluggableObject( typeof( IEventHandler ), tType ) as IEventHandler;
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return oIEventHandler;
        }

        /// <summary>
        /// Link, Unlink and FinalUnlink events get LinkUnlinkItemEventData so GetItemEventData can
        /// set LinkedEntity; all others get ItemEventData.
        /// </summary>
        private ItemEventData GetItemEventDataObject( ItemEvent.EventType eventType )
        {
            ItemEventData oItemEventData = null;
            try
            {
                if ( eventType == ItemEvent.EventType.Link ||
                    eventType == ItemEvent.EventType.Unlink ||
                    eventType == ItemEvent.EventType.FinalUnlink )
                {
                    oItemEventData = new LinkUnlinkItemEventData();
                }
                else
                {
                    oItemEventData = new ItemEventData();
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            return oItemEventData;
        }

        private string GetLinkedItemBookKey(string sItemEventKey)
        {
            string sLinkedItemBookKey = string.Empty;

            try
            {
                ItemEvent oItemEvent;
                oItemEvent = new ItemEvent(this.DornenoApp, sItemEventKey);
                string sEventData = oItemEvent.EventData;

                if (sEventData.Length > 0)
                {
                    string[] asItemEventData = sEventData.Split('\u0002');

                    if (asItemEventData != null && asItemEventData.Length > 1)
                    {
                        string sLinkedItemKey = DornenoGlobal.ConvertNullAndTrim(asItemEventData[1]);
                        sLinkedItemBookKey = this.DornenoApp.Item.GetItemParent(sLinkedItemKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sLinkedItemBookKey;
        }

        /// <summary>
        /// Adds or replaces one report entry; on error the exception is traced and the entry stays
        /// as it was.
        /// </summary>
        private void SetProcessDataValues( string sKey, string sValue )
        {
            try
            {
                if ( m_ProcessData.ContainsKey( sKey ) )
                {
                    m_ProcessData[ sKey ] = sValue;
                }
                else
                {
                    m_ProcessData.Add( sKey, sValue );
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
        }

        /// <summary>
        /// Returns true only when the item has no remaining relations to the configured item types.
        /// Each non-empty type in the pipe-separated setting is checked in one direction and,
        /// unless relations were found, in the other. The first type with relations stops the loop
        /// and gives false; otherwise the last type checked decides. With "CASE|PERSON", no
        /// relations to either type gives true.
        /// </summary>
        private bool CheckFinalUnlinkEvent(string sItemKey)
        {
            Dorneno.DornenoApp.Item.HasRelationsResult lResult = default(Dorneno.DornenoApp.Item.HasRelationsResult);
            try
            {
                string[] asItemTypes = m_App.Config.ItemTypesForFinalUnlinkEvent.Split('|');
                string sCurrentItemType = string.Empty;
                if ( asItemTypes != null )
                {
                    foreach ( string sItemType in asItemTypes )
                    {
                        sCurrentItemType = DornenoGlobal.ConvertNullAndTrim(sItemType);
                        if ( !string.IsNullOrEmpty( sCurrentItemType ) )
                        {
                            lResult = m_App.Item.HasRelations(sItemKey, sCurrentItemType, true);
                            if (lResult != Dorneno.DornenoApp.Item.HasRelationsResult.ItemHasRelations)
                            {
                                lResult = m_App.Item.HasRelations(sItemKey, sCurrentItemType, false);
                            }
                            if (lResult == Dorneno.DornenoApp.Item.HasRelationsResult.ItemHasRelations)
                                break;
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            // When no type was checked, or an exception came before any check, the answer depends
            // on the default value of HasRelationsResult.
            return lResult == Dorneno.DornenoApp.Item.HasRelationsResult.ItemHasNoRelations;
        }

        /// <summary>
        /// Queues a FinalUnlink item event for the row's item when CheckFinalUnlinkEvent finds no
        /// remaining relations. Application, user, item and timestamp are copied from the row, and
        /// errors are only traced.
        /// </summary>
        private void RegisterFinalUnlinkEvent(DataRow drItemEventData, string sEventData)
        {
            try
            {
                string sItemKey = DornenoGlobal.ConvertNullAndTrim(drItemEventData["ITEM_KEY"]);
                if (CheckFinalUnlinkEvent(sItemKey))
                {
                    ItemEvent oItemEvent;
                    oItemEvent = new ItemEvent(this.DornenoApp);
                    oItemEvent.Type = ItemEvent.EventType.FinalUnlink;
                    oItemEvent.SourceApplication = DornenoGlobal.ConvertNullAndTrim(drItemEventData["APPLICATION_KEY"]);
                    oItemEvent.UserName = DornenoGlobal.ConvertNullAndTrim(drItemEventData["USER_NAME"]);
                    oItemEvent.ItemKey = sItemKey;
                    oItemEvent.ItemType = DornenoGlobal.ConvertNullAndTrim(drItemEventData["ITEMTYPE_KEY"]);
                    oItemEvent.EventTimeStamp = DornenoGlobal.ConvertNullAndTrim(drItemEventData["EVENT_TIMESTAMP"]);
                    // When no payload is given, the source event's EVENT_DATA is read from the
                    // database.
                    if (string.IsNullOrEmpty(sEventData))
                    {
                        oItemEvent.EventData = this.DornenoApp.DataConn.GetBlobColumn("ITEMEVENT", "ITEMEVENT_KEY", DornenoGlobal.ConvertNullAndTrim( drItemEventData[ "ITEMEVENT_KEY" ] ), "EVENT_DATA" );
                    }
                    else
                    {
                        oItemEvent.EventData = sEventData;
                    }
                    // The new event is stored as an item event row, so a later read of pending
                    // events can pick it up.
                    oItemEvent.Insert();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Decides which final-unlink checks an event triggers. UNLINK checks the item itself.
        /// DELETE looks up, for each root item type, the items related to the deleted item and
        /// checks each relation from the side it was found on. Errors are only traced, and
        /// ResetDataRows runs on every exit.
        /// </summary>
        private void CheckAndRegisterFinalUnlinkEvent( IDataReader drItemEventData )
        {
            try
            {
                string sEventType = DornenoGlobal.ConvertNullAndTrim( drItemEventData[ "EVENTTYPE_KEY" ] );
                if ( string.Compare( sEventType, "UNLINK", true ) == 0 )
                {
                    DataRow drItemEvent = ItemEvent.DataRowFromReader( drItemEventData );
                    if ( drItemEvent != null )
                    {
                        RegisterFinalUnlinkEvent( drItemEvent, string.Empty );
                    }
                }
                else if ( string.Compare( sEventType, "DELETE", true ) == 0 )
                {
                    string sItemKey = DornenoGlobal.ConvertNullAndTrim(drItemEventData["ITEM_KEY"]);
                    // Root types are split on '|', and the empty entries that leading or trailing
                    // pipes produce are skipped below.
                    string[] asRootItemTypes = m_App.Item.RootItemTypes.Split('|');
                    IGaltaNia oIGaltaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App);
                    if ( asRootItemTypes != null )
                    {
                        string sItemType = string.Empty;
                        foreach ( string sRootType in asRootItemTypes )
                        {
                            sItemType = DornenoGlobal.ConvertNullAndTrim(sRootType);
                            if ( !string.IsNullOrEmpty( sItemType ) )
                            {
                                bool bDirection = true;
								GetRelItemKeysParameters get = new GetRelItemKeysParameters();
                                get.IncludeRecords = Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.DocumentsIncludeActiveAndInactiveRecords;
                                // Relations are looked up in one direction first, including active
                                // and inactive document records; the other direction is tried only
                                // when the first returns null.
                                string[] asRelItemKeys = oIGaltaNia.GetRelItemKeys(sItemType, string.Empty, bDirection, get);
                                if (asRelItemKeys == null)
                                {
                                    bDirection = false;
                                    asRelItemKeys = oIGaltaNia.GetRelItemKeys(sItemType, string.Empty, bDirection, get);
                                }
                                if (asRelItemKeys != null)
                                {
                                    string sRelItemKey = string.Empty;
                                    // One DataRow copy is reused for all related keys. Its item
                                    // fields are overwritten before each registration, and the
                                    // registration reads them at once.
                                    DataRow drNew = ItemEvent.DataRowFromReader(drItemEventData);
                                    if ( drNew != null )
                                    {
                                        for ( int i = 0; i < asRelItemKeys.Length; i++ )
                                        {
                                            sRelItemKey = DornenoGlobal.ConvertNullAndTrim( asRelItemKeys[ i ] );
                                            if ( !string.IsNullOrEmpty( sRelItemKey ) )
                                            {
                                                string sEventData = string.Empty;
                                                if ( bDirection )
                                                {
                                                    drNew[ "ITEM_KEY" ] = sItemKey;
                                                    drNew[ "ITEMTYPE_KEY" ] = oIGaltaNia.ItemType;
                                                    sEventData = DornenoGlobal.ConvertNullAndTrim(sItemType + "\u0002" + sRelItemKey);
                                                }
                                                else
                                                {
                                                    drNew[ "ITEM_KEY" ] = sRelItemKey;
                                                    drNew[ "ITEMTYPE_KEY" ] = sItemType;
                                                    sEventData = DornenoGlobal.ConvertNullAndTrim(oIGaltaNia.ItemType + "\u0002" + sItemKey);
                                                }
                                                RegisterFinalUnlinkEvent( drNew, sEventData );
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex );
            }
            finally
            {
                // Runs after every path, including exceptions.
                ItemEvent.ResetDataRows();
            }
        }
    }
}
