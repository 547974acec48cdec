using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using VelviVia.Entities;
using VelviVia.Exceptions;
using VelviVia.Events.Subscription;
namespace VelviVia.Events
{
    /// <summary>
    /// Collects a set of events and stores in a queue in the dDOCs database. External software can poll the queue for events.
    /// </summary>
    [Guid("185E5C8B-1FDF-4B6C-8D5A-62D609001A72")]
    public class EventPlugin
    {
        //The dorneno application object
        private Dorneno.DornenoApp.App m_oApp;
        //The maximum length of the data column field in the database
        private const int MAXCOLUMNLENGTH = 32;

        private EventSubscription m_oEventSubscription;

        /// <summary>
        /// Constructor
        /// </summary>
        public EventPlugin()
        {

        }
        /// <summary>
        /// Provides access to the Dorneno application object
        /// </summary>
        public App DornenoApp
        {
            get { return m_oApp; }
        }

        /// <summary>
        /// Starts the events plugin
        /// </summary>
        /// <param name="oAppObject"></param>
        public void Init(object oAppObject)
        {
            try
            {
                m_oApp = (App)oAppObject;

                //Initialize the list containing events to which the connector is subscribed
                m_oEventSubscription = new EventSubscription(m_oApp);

                // The subscription list is built even when Connect is disabled, but events are
                // only received when it is enabled.
                if (m_oApp.Config.ConnectEnabled)
                {
                    //Add an event handler, which handles the events within the application server
                    System.Reflection.EventInfo oTestEvent = oAppObject.GetType().GetEvent("OnEvent");
                    // The handler is bound by name through reflection, so renaming App_OnEvent or
                    // changing its (string, object) signature breaks the binding at run time; the
                    // failure is only traced.
                    Delegate EventHandler =
                    Delegate.CreateDelegate(oTestEvent.EventHandlerType, this, "App_OnEvent");
                    oTestEvent.AddEventHandler(oAppObject, EventHandler);
                }
            }
            catch (System.Exception ex)
            {
                // A failed cast or binding is only traced, so the plugin stays loaded without
                // receiving events.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// If connect is enabled, collects all events that are associated with the connector in a queue
        /// </summary>
        /// <param name="sEventName"></param>
        /// <param name="oEventData"></param>
        private void App_OnEvent(string sEventName, object oEventData)
        {
            string[] oaCallBackData = null;
            string sSourceApp = string.Empty;

            try
            {
                //Use the event data only if it is a string array
                if ((oEventData != null) && (string.Compare(oEventData.GetType().Name, "String[]", true) == 0))
                {
                    oaCallBackData = (string[])oEventData;
                }

                //Only those events are handled, which were given along with event data. 
                //The databsae table column, Data, a parameter of all other events, must have a non-zero length
                if (oaCallBackData != null && oaCallBackData.Length > 5)
                {
                    //No event handling is necessary, unless there exists at least one subscription
                    if (EventSubscriptionExists(oaCallBackData))
                    {
                        ItemEvent oEvent = new ItemEvent(DornenoApp);

                        //Check if the source application's name is too long for the dDOCs database table fields
                        sSourceApp = DornenoGlobal.ConvertNullAndTrim(oaCallBackData[1]);
                        // Keeps the source application name within the 32-character database
                        // column, e.g. a 40-character name is cut to its first 32 characters.
                        if (sSourceApp.Length > MAXCOLUMNLENGTH)
                        {
                            sSourceApp = sSourceApp.Substring(0, MAXCOLUMNLENGTH);
                        }

                        // Parsing ignores case, but a name with no matching EventType member
                        // throws; the outer catch traces it and the event is not queued.
                        oEvent.Type = (ItemEvent.EventType)Enum.Parse(typeof(ItemEvent.EventType), DornenoGlobal.ConvertNullAndTrim(oaCallBackData[0]), true);
                        oEvent.ItemKey = DornenoGlobal.ConvertNullAndTrim(oaCallBackData[4]);
                        oEvent.ItemType = DornenoGlobal.ConvertNullAndTrim(oaCallBackData[3]);
                        oEvent.SourceApplication = sSourceApp;
                        oEvent.UserName = DornenoGlobal.ConvertNullAndTrim(oaCallBackData[2]);
                        oEvent.EventTimeStamp = DornenoGlobal.TimestampString();
                        oEvent.EventData = DornenoGlobal.ConvertNullAndTrim(oaCallBackData[5]);

                        // Insert reports failure by its return value; that case is always traced,
                        // while success is only traced when profiling is on.
                        if (oEvent.Insert())
                        {
                            if (this.DornenoApp.Config.IsProfiling)
                            {
                                Trace.WriteLine("Event registered successfully.");
                            }
                        }
                        else
                        {
                            Trace.WriteLine("Event was not registered.");
                        }

                    }
                    else
                    {
                        if (this.DornenoApp.Config.IsProfiling)
                        {
                            Trace.WriteLine("No subscription exists for the raised event.");
                        }
                    }
                }
                else
                {
                    Trace.WriteLine("Event data is invalid.");
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Determines if the a subscription exists for the specified event
        /// </summary>
        /// <param name="saEventData"></param>
        /// <returns></returns>
        private bool EventSubscriptionExists(string[] saEventData)
        {
            bool bExists = false;
            string sEvent = string.Empty;

            try
            {
                sEvent = DornenoGlobal.ConvertNullAndTrim(saEventData[0]);
                // Destroy events skip the subscription lookup and are always queued, since no
                // parent is looked up for them.
                if (string.Compare(sEvent, "DESTROY", true) == 0)
                {
                    //All destroy events are handled
                    return true;
                }

                // The key of the item is, by default, in the 5th position in the Data array
                string sItemKey = DornenoGlobal.ConvertNullAndTrim(saEventData[4]);
                // The parent is looked up before the event type is checked, so delete events make
                // this call too and then overwrite the result with the key carried in the data.
                string sParentKey = this.DornenoApp.Item.GetItemParent(sItemKey);

                if (string.Compare(sEvent, "DELETE", true) == 0)
                {
                    //For delete events, the parent key is in the 6th position
                    sParentKey = DornenoGlobal.ConvertNullAndTrim(saEventData[5]);
                }

                // For a BLOB the lookup goes one level further up, so its subscription is matched
                // on the grandparent of the item, or the parent of the deleted item.
                if (string.Compare(DornenoGlobal.ConvertNullAndTrim(saEventData[3]), "BLOB", true) == 0)
                {
                    //If the item is BLOB, it's parent's key must be stored
                    sParentKey = this.DornenoApp.Item.GetItemParent(sParentKey);
                }

                //Check if the subscription exists for the item for which the event was raised
                if (sParentKey.Length > 0)
                {
                    bExists = m_oEventSubscription.SubscriptionExists(sParentKey);
                }

                if (!bExists)
                {
                    //Apply a different filter for link and unlink events
                    if (saEventData[5].Split(new char[] { '\u0002' }) != null)
                    {
                        if (string.Compare(sEvent, "LINK", true) == 0 || string.Compare(sEvent, "UNLINK", true) == 0)
                        {
                            //Since the destination field for a link event is 2nd after the delimiter,
                            //the destination item-key is stored in the 6th position in the Data array
                            sItemKey = saEventData[5].Split(new char[] { '\u0002' })[1];
                            sParentKey = (string)DornenoApp.Item.GetItemParent(sItemKey);
                            bExists = m_oEventSubscription.SubscriptionExists(sParentKey);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // Any exception while checking leaves the result false, so the event is not queued.
            return bExists;
        }
    }
}
