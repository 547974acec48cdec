/*
 * Defines the data shapes for GT telephony events, one region per event kind, plus shared base
 * types. Most kinds have three levels. The outer event has a GTMESSAGETYPE type and a data object.
 * That data object derives from GTEventData, which adds realm and event type, and holds a second
 * data property with the detail. The detail derives from GTEventDetail and adds that event's
 * GTParty references. The types hold only auto-properties, so each field starts at its default
 * (null, 0 or false) until assigned.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.GTConnect
{
    #region GT-Delivered

    /// <summary>
    /// Nested values are reached through both data levels. For a GTDeliveredEvent e, e.type is the
    /// message type, e.data.type is the event type, and e.data.data.deliveredToParty.device is that
    /// party's device. Each level can be null.
    /// </summary>
    public class GTDeliveredEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTDeliveredEventData data { get; set; }
    }

    /// <summary>
    /// The inner data property here and in each sibling class sits beside the realm and type
    /// inherited from GTEventData. It is declared per event so that each kind gets its own detail
    /// type.
    /// </summary>
    public class GTDeliveredEventData : GTEventData
    {
        public GTDeliveredEventDetail data { get; set; }

    }

    /// <summary>
    /// Adds five party references to the common call fields of GTEventDetail. Any party left unset
    /// is null, so each one needs a null check before its device or agentKey is read.
    /// </summary>
    public class GTDeliveredEventDetail : GTEventDetail
    {
        public GTParty deliveredToParty { get; set; }
        public GTParty fromParty { get; set; } 
        public GTParty toParty { get; set; }
        public GTParty heldParty { get; set; }
        public GTParty redirectParty { get; set; }
    }
    #endregion

    #region GT-Disconnected

    public class GTDisconnectedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTDisconnectedEventData data { get; set; }
    }

    public class GTDisconnectedEventData : GTEventData
    {
        public GTDisconnectedEventDetail data { get; set; }

    }

    public class GTDisconnectedEventDetail : GTEventDetail
    {
        public GTParty disconnectedParty { get; set; }
    }
    #endregion

    #region GT-Queue

    public class GTQueuedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTQueuedEventData data { get; set; }
    }

    public class GTQueuedEventData : GTEventData
    {
        public GTQueuedEventDetail data { get; set; }

    }

    public class GTQueuedEventDetail : GTEventDetail
    {
        public GTParty fromParty { get; set; }

        public GTParty toParty { get; set; }
        public GTParty queuedParty { get; set; }
    }
    #endregion

    #region GT-Established

    public class GTEstablishedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTEstablishedEventData data { get; set; }
    }

    public class GTEstablishedEventData : GTEventData
    {
        public GTEstablishedEventDetail data { get; set; }

    }

    public class GTEstablishedEventDetail : GTEventDetail
    {
        public GTParty fromParty { get; set; }

        public GTParty toParty { get; set; }

        public GTParty redirectParty { get; set; }
    }
    #endregion

    #region GT-Diverted

    public class GTDivertedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTDivertedEventData data { get; set; }
    }

    public class GTDivertedEventData : GTEventData
    {
        public GTDivertedEventDetail data { get; set; }

    }

    /// <summary>
    /// Holds three parties, divertedParty, divertingParty and destinationParty, and has no
    /// fromParty or toParty.
    /// </summary>
    public class GTDivertedEventDetail : GTEventDetail
    {
        public GTParty divertedParty { get; set; }

        public GTParty divertingParty { get; set; }

        public GTParty destinationParty { get; set; }
    }
    #endregion

    #region GT-Held

    public class GTHeldEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTHeldEventData data { get; set; }
    }

    public class GTHeldEventData : GTEventData
    {
        public GTHeldEventDetail data { get; set; }

    }

    /// <summary>
    /// heldParty also appears under the same name in the delivered and retrieved details;
    /// holdingParty appears only here.
    /// </summary>
    public class GTHeldEventDetail : GTEventDetail
    {
        public GTParty heldParty { get; set; }

        public GTParty holdingParty { get; set; }
    }

    #endregion

    #region GT-Retrieve

    public class GTRetrievedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTRetrievedEventData data { get; set; }
    }

    public class GTRetrievedEventData : GTEventData
    {
        public GTRetrievedEventDetail data { get; set; }

    }

    public class GTRetrievedEventDetail : GTEventDetail
    {
        public GTParty heldParty { get; set; }

        public GTParty retrievingParty { get; set; }
    }
    #endregion

    #region GT-Conference

    public class GTConferencedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTConferencedEventData data { get; set; }
    }

    public class GTConferencedEventData : GTEventData
    {
        public GTConferencedEventDetail data { get; set; }

    }

    public class GTConferencedEventDetail : GTEventDetail
    {
        public GTParty invitedParty { get; set; }

        public GTParty invitingParty { get; set; }

        /// <summary>
        /// An array rather than a single party; it is null when unset and can hold any number of
        /// GTParty entries.
        /// </summary>
        public GTParty[] conferenceParties { get; set; }

    }
    #endregion

    #region GT-Failed

    public class GTFailedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTFailedEventData data { get; set; }
    }

    public class GTFailedEventData : GTEventData
    {
        public GTFailedEventDetail data { get; set; }

    }

    public class GTFailedEventDetail : GTEventDetail
    {

        public GTParty fromParty { get; set; }

        public GTParty toParty { get; set; }

        public GTParty failedParty { get; set; }

    }
    #endregion

    #region GT-Originate

    public class GTOriginatedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTOriginatedEventData data { get; set; }
    }

    public class GTOriginatedEventData : GTEventData
    {
        public GTOriginatedEventDetail data { get; set; }
    }

    public class GTOriginatedEventDetail : GTEventDetail
    {
        /// <summary>
        /// A second call id string, held beside the uniqueCallId inherited from GTEventDetail.
        /// </summary>
        public string referenceCallId { get; set; }
        public GTParty fromParty { get; set; }
        public GTParty toParty { get; set; }
    }
    #endregion

    #region GT-ServiceInitiated

    public class GTServiceInitiatedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTServiceInitiatedEventData data { get; set; }
    }
    public class GTServiceInitiatedEventData : GTEventData
    {
        public GTServiceInitiatedEventDetail data { get; set; }
    }
    /// <summary>
    /// consult is false unless set, and initiatedParty is the only party reference.
    /// </summary>
    public class GTServiceInitiatedEventDetail : GTEventDetail
    {
        public bool consult { get; set; }
        public GTParty initiatedParty { get; set; }
    }
    #endregion

    #region GT-Transferred

    public class GTTransferredEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTTransferredEventData data { get; set; }
    }

    public class GTTransferredEventData : GTEventData
    {
        public GTTransferredEventDetail data { get; set; }
    }

    public class GTTransferredEventDetail : GTEventDetail
    {
        /// <summary>
        /// Uses the same fromParty, toParty and redirectParty names as the delivered detail, and
        /// adds transferredParty.
        /// </summary>
        public GTParty fromParty { get; set; }
        public GTParty toParty { get; set; }
        public GTParty transferredParty { get; set; }
        public GTParty redirectParty { get; set; }
    }
    #endregion

    #region GT-NetworkReached

    public class GTNetworkReachedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTNetworkReachedEventData data { get; set; }
    }
    public class GTNetworkReachedEventData : GTEventData
    {
        public GTNetworkReachedEventDetail data { get; set; }
    }

    public class GTNetworkReachedEventDetail : GTEventDetail
    {
        public GTParty fromParty { get; set; }
        public GTParty toParty { get; set; }
    }
    #endregion

    #region GT-ServicesEnabled

    /// <summary>
    /// Unlike the other outer events, this one types its type field as GTEVENTTYPE, not
    /// GTMESSAGETYPE.
    /// </summary>
    public class GTServicesEnabledEvent
    {
        public GTEVENTTYPE type { get; set; }
        public GTServicesEnabledData data { get; set; }
    }

    public class GTServicesEnabledData : GTEventData
    {
        public GTServicesEnabledEventDetail data { get; set; }
    }
    /// <summary>
    /// Does not derive from GTEventDetail. It repeats mediaType, resource and uniqueCallId but
    /// lacks the other common fields. It adds requeueCount and one bool per named operation, such
    /// as answer, hold or transfer, each false unless set.
    /// </summary>
    public class GTServicesEnabledEventDetail
    {
        public GTMEDIATYPE mediaType { get; set; }
        public string resource { get; set; }
        public String uniqueCallId { get; set; }
        public int requeueCount { get; set; }
        public bool answer { get; set; }
        public bool available { get; set; }
        public bool conference { get; set; }
        public bool consult { get; set; }
        public bool dial { get; set; }
        public bool disconnect { get; set; }
        public bool divert { get; set; }
        public bool hold { get; set; }
        public bool logoff { get; set; }
        public bool logon { get; set; }
        public bool reconnect { get; set; }
        public bool retrieve { get; set; }
        public bool transfer { get; set; }
        public bool unavailable { get; set; }
        public bool work { get; set; }
    }
    #endregion

    #region GT-ServerConnected

    public class GTServerConnectedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTServerConnectedEventData data { get; set; }
    }
    public class GTServerConnectedEventData : GTEventData
    {
        public GTServerConnectedEventDetail data { get; set; }
    }
    /// <summary>
    /// Carries only a server name and no call fields, because it does not derive from
    /// GTEventDetail.
    /// </summary>
    public class GTServerConnectedEventDetail
    {
        public string serverName { get; set; }
    }
    #endregion

    #region GT-ServerDisconnected

    public class GTServerDisconnectedEvent
    {
        public GTMESSAGETYPE type { get; set; }
        public GTServerConnectedEventData data { get; set; }
    }
    public class GTServerDisconnectedEventData : GTEventData
    {
        public GTServerDisconnectedEventDetail data { get; set; }
    }
    public class GTServerDisconnectedEventDetail : GTEventDetail
    {
        public string serverName { get; set; }
    }
    #endregion

    #region GT-CommonTypes

    /// <summary>
    /// Base for the per-event data classes; each subclass adds the inner data property that holds
    /// the detail.
    /// </summary>
    public class GTEventData
    {
        public GTREALM realm { get; set; }
        public GTEVENTTYPE type { get; set; }
    }

    /// <summary>
    /// Fields shared by call event details. sequenceNumber is an int and uniqueCallId a string, so
    /// unset values read as 0 and null.
    /// </summary>
    public class GTEventDetail
    {
        public GTMEDIATYPE mediaType { get; set; }
        public string resource { get; set; }
        public string uniqueCallId { get; set; }
        public int sequenceNumber { get; set; }
        public GTLCSTYPE lcsType { get; set; }
        public GTCONTACTTYPE contactType { get; set; }
        public GTEVENTCAUSE normalCause { get; set; }
        public string originalFrom { get; set; }
        public string originalTo { get; set; }
        public string reason { get; set; }
    }

    /// <summary>
    /// One participant in an event. agentKey is a plain int, so an unset key reads as 0.
    /// </summary>
    public class GTParty
    {
        public int agentKey { get; set; }
        public string device { get; set; }

        public GTPARTYTYPE type { get; set; }
    }
    #endregion
}
