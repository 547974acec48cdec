namespace Dorneno.Kcs.Phone.GTConnect
{
    /// <summary>GTConnectorInterface call back event handler. </summary>
    // object			->	GTConnector object which fires the event
    // GTEVENTTYPE		->	Parameter which provides the event
    internal delegate void GTConnectorEventHandler(object obj, GTEVENTTYPE evt);

    #region GTCONTACTTYPE - Contact type
    /// <summary>
    /// Intersystem Contact types constants
    /// </summary>
    public enum GTCONTACTTYPE
    {
        /// <summary>
        /// invalid cooke (Value 0).
        /// </summary>
        NONE,
        /// <summary>
        /// routed voice (Value 1).
        /// </summary>
        ROUTED_VOICE,
        /// <summary>
        /// incoming direct call (Value 2).
        /// </summary>
        DIRECT_INCOMING_VOICE,
        /// <summary>
        /// outgoing direct call (Value 3).
        /// </summary>
        DIRECT_OUTGOING_VOICE,
        /// <summary>
        /// interanl direct call (Value 4).
        /// </summary>
        DIRECT_INTERNAL_VOICE,
        /// <summary>
        /// call back type contact (Value 5).
        /// </summary>
        ROUTED_CALLBACK,
        /// <summary>
        /// routing way of an inbound Email (Value 6).
        /// </summary>
        ROUTED_EMAIL,
        /// <summary>
        /// outbound call type (Value 7).
        /// </summary>
        DIRECT_OUTGOING_EMAIL,
        /// <summary>
        /// routed webchat (Value 8).
        /// </summary>
        ROUTED_WEBCHAT,
        /// <summary>
        /// unknown voice, e.g. if kcsCallingDevice is 0 (Value 9).
        /// </summary>
        UNKNOWN_VOICE,
        /// <summary>
        /// OPEN MEDIA (Value 10)
        /// </summary>
        ROUTED_OPENMEDIA,
        /// <summary>
        /// Direct outgoing Middleware 11
        /// </summary>
        DIRECT_OUTGOING_OPENMEDIA,
        /// <summary>
        /// Max value begin from here
        /// </summary>
        CONTACT_TYPE_MAX
    };
    #endregion

    #region GTEVENTCAUSE - Event Cause
    /// <summary>
    /// Specifies the reason for a particular event Event cause constants
    /// </summary>
    public enum GTEVENTCAUSE
    {
        /// <summary>
        /// (Value 0)
        /// </summary>
        NULL,
        /// <summary>
        /// No values are given explicitly here, so ACTIVE_MONITOR is 1 and each later member counts
        /// up by one. Inserting or reordering members shifts every later value.
        /// </summary>
        ACTIVE_MONITOR,
        ALTERNATE,
        BUSY,
        CALLBACK,
        CALL_CANCELLED,
        CALL_FORWARD_ALWAYS,
        CALL_FORWARD_BUSY,
        CALL_FORWARD_NO_ANSWER,
        CALL_FORWARD,
        CALL_NOT_ANSWERED,
        CALL_PICKUP,
        CAMP_ON,
        DEST_NOT_OBTAINABLE,
        DO_NOT_DISTURB,
        INCOMPATIBLE_DESTINATION,
        INVALID_ACCOUNT_CODE,
        KEY_CONFERENCE,
        LOCKOUT,
        MAINTENANCE,
        NETWORK_CONGESTION,
        NETWORK_NOT_OBTAINABLE,
        NEW_CALL,
        NO_AVAILABLE_AGENTS,
        OVERRIDE,
        PARK,
        OVERFLOW,
        RECALL,
        REDIRECTED,
        REORDER_TONE,
        RESOURCE_NOT_AVAILABLE,
        SILENT_MONITOR,
        TRANSFER,
        TRUNK_BUSY,
        /// <summary>
        /// Ends at 34. This keeps BLOCKED at 35, as its comment states.
        /// </summary>
        VOICE_UNIT_INITIATOR,
        /// <summary>
        /// Value 35
        /// </summary>
        BLOCKED,
        /// <summary>
        /// Counting continues from BLOCKED, so this member is 36.
        /// </summary>
        CHARACTER_COUNT_REACHED,
        CONSULTATION,
        DISTRIBUTED,
        DTMF_DIGIT_DETECTED,
        DURATION_EXCEEDED,
        END_OF_MESSAGE_DETECTED,
        ENTERING_DISTRIBUTION,
        FORCED_PAUSE,
        MAKE_CALL,
        MESSAGE_SIZE_EXCEEDED,
        NETWORK_SIGNAL,
        NEXT_MESSAGE,
        NORMAL_CLEARING,
        NO_SPEECH_DETECTED,
        NUMBER_CHANGED,
        CSTA_SINGLE_STEP_CONFERENCE,
        CSTA_SINGLE_STEP_TRANSFER,
        SPEECH_DETECTED,
        SWITCHING_FUNCTION_TERMINATED,
        TERMINATION_CHARACTER_RECEIVED,
        TIMEOUT,
        ACD_BUSY,
        ACD_FORWARD,
        ACD_SATURATED,
        ALERT_TIME_EXPIRED,
        AUTO_WORK,
        CAMP_ON_TRUNKS,
        CONFERENCE,
        DEST_DETECTED,
        DEST_OUT_OF_ORDER,
        DISTRIBUTION_DELAY,
        FORCED_TRANSITION,
        INTRUDE,
        INVALID_NUMBER_FORMAT,
        JOIN_CALL,
        KEY_OPERATION_IN_USE,
        MAKE_PREDICTIVE_CALL,
        MESSAGE_DURATION_EXCEEDED,
        MULTIPLE_ALERTING,
        MULTIPLE_QUEUING,
        NETWORK_DIALLING,
        NETWORK_OUT_OF_ORDER,
        NORMAL,
        NOT_AVAILABLE_BEARER_SERVICE,
        NOT_SUPPORTED_BEARER_SERVICE,
        NUMBER_UNALLOCATED,
        QUEUE_CLEARED,
        REMAINS_IN_QUEUE,
        RESERVED,
        SELECTED_TRUNK_BUSY,
        SUSPEND,
        UNAUTHORIZED_BEARER_SERVICE,
        /// <summary>
        /// Fixed at 88, which resets the count. If members are added above, the count must still
        /// reach 87 at the member just before this one, or values will be duplicated or skipped.
        /// </summary>
        CSTA_SOFT_HOLD = 88,
        CSTA_HARD_HOLD,
        CSTA_LINE_HOLD,
        BACKGROUND_HOLD,
        EXCLUSIVE_HOLD,
        RECALL_FORWARDED,
        RECALL_BUSY,
        RECALL_NO_ANSWER,
        RECALL_RESOURCES_NOT_AVAILABLE,
        BUSY_OVERFLOW,
        CALENDAR_OVERFLOW,
        CAPACITY_OVERFLOW,
        PATH_REPLACEMENT,
        QUEUE_TIME_OVERFLOW,
        /// <summary>
        /// Follows from CSTA_SOFT_HOLD = 88, which makes this member 102.
        /// </summary>
        UNKNOWN_OVERFLOW
    };
    #endregion

    #region GT Event Types
    /// <summary> The SetEventFilter method is used to determine the types of 
    /// events the application is listneing to.  
    /// Event Types constants</summary>
    public enum GTEVENTTYPE
    {
        // [ Common event types ]
        USER_HANDLING_STATE = 0,	/// <summary>Agent State send by KCS ContactGatewayServer (Value 0).</summary>
        /// <summary>
        /// Event values are given explicitly, so each member keeps its number no matter where it is
        /// placed. New events need new numbers with no duplicates.
        /// </summary>
        USER_ROUTING_STATE = 1,		/// <summary>Agent Routing state (Value 1).</summary>
        USER_MEDIA_NOTREADY = 2,	/// <summary>inform a user of unreadyness for a specific media type (Value 2).</summary>
        USER_MEDIA_READY = 3,		/// <summary>inform a user of readyness for a specific media type (Value 3).</summary>
        USER_MEDIA_STATE = 4,		/// <summary>inform a user of the client state (readyness and unreadyness) for a specific media type (Value 4).</summary>
        DELIVERED_EVENT = 5,		/// <summary>A call has arrived on a device (Value 5).</summary>
        DISCONNECTED_EVENT = 6,		/// <summary>A call has disconnected (Value 6).</summary>
        HOLD_EVENT = 7,				/// <summary>A call was put on hold (Value 7).</summary>
        CONSULT_EVENT = 8,			/// <summary>A third-party consultation call has been made (Value 8).</summary>
        QUEUED_EVENT = 9,			/// <summary>A call has been queued before being assigned to an agent (Value 9).</summary>
        ESTABLISHED_EVENT = 10,		/// <summary>A call has been established (Value 10).</summary>
        DIVERTED_EVENT = 11,		/// <summary>A call has been diverted or moved (Value 11).</summary>
        HELD_EVENT = 12,			/// <summary>A call was completed by a hold (Value 12).</summary>	
        RETRIEVED_EVENT = 13,		/// <summary>A call was completed by a retrieve (Value 13).</summary>
        CONFERENCED_EVENT = 14,		/// <summary>A call was completed by a conference (Value 14).</summary>
        FAILED_EVENT = 15,			/// <summary>A call has failed (Value 15).</summary>
        /// <summary>
        /// Connection events at 16 and 17 report the link to ContactGatewayServer itself, not a
        /// call.
        /// </summary>
        SERVER_CONNECTED_EVENT = 16,    /// <summary>Connect to ContactGatewayServer established.</summary>
        SERVER_DISCONNECTED_EVENT = 17, /// <summary>Cnnection to ContactGatewayServer gone</summary>
        // [ V2.6 event types ]
        ORIGINATED_EVENT = 18,		/// <summary>Mark the start of an outbound record for a campaign or blend campaign (Value 18).</summary>
        SERVICE_INITIATED_EVENT = 19,   /// <summary>A service was initiated (Value 19).</summary>
        TRANSFERRED_EVENT = 20,			/// <summary>A complete transfer has occurred (Value 20).</summary>
        PROCESS_TRANSFERRING_EVENT = 21,/// <summary>Transfer route in progress (Value 21).</summary>
        PROCESS_TRANSFERRED_EVENT = 22, /// <summary>A transfer was accepted (Value 22).</summary>
        /// <summary>
        /// The last value of this group. The next group starts at 24.
        /// </summary>
        NETWORKREACHED_EVENT = 23,  /// <summary>Type of call arrival</summary>
        // [ V2.9 event types ]
        SERVICES_ENABLED_EVENT = 24,	/// <summary>ACD or RCG resources are available (Value 24).</summary>
        AGGREGATE_UPDATED_EVENT = 25,	/// <summary>An aggregate trunk has updated (Value 25).</summary>
        DEPARTMENT_UPDATED_EVENT = 26,	/// <summary>Department configuration has been updated (Value 26).</summary>
        GROUP_UPDATED_EVENT = 27,		/// <summary>A group has updated (Value 27).</summary>
        POSTPROCESSINGREASON_UPDATED_EVENT = 28,/// <summary>A post processing reason has updated (Value 28).</summary>
        QUEUE_UPDATED_EVENT = 29,		/// <summary>A queue has been updated (Value 29).</summary>
        UNAVAILABLEREASON_UPDATED_EVENT = 30,	/// <summary>An unavailable reason code has updated (Value 30).</summary>
        WORKREASON_UPDATED_EVENT = 31,	/// <summary>A work timer reason code has updated (Value 31).</summary>
        WRAPUPREASON_UPDATED_EVENT = 32,/// <summary>A wrapup reason code has updated (Value 32).</summary>
        USER_UPDATED_EVENT = 33,		/// <summary>An agent has updated (Value 33).</summary>
        AGGREGATE_DELETED_EVENT = 34,	/// <summary>An aggregate has been deleted (Value 34).</summary>
        DEPARTMENT_DELETED_EVENT = 35,	/// <summary>A department has been deleted (Value 35).</summary>
        GROUP_DELETED_EVENT = 36,		/// <summary>A group has deleted (Value 36).</summary>
        POSTPROCESSINGREASON_DELETED_EVENT = 37,/// <summary>A post processing reason been deleted (Value 37).</summary>
        QUEUE_DELETED_EVENT = 38,		/// <summary>A queue has been deleted (Value 38).</summary>
        UNAVAILABLEREASON_DELETED_EVENT = 39,	/// <summary>An unavailable reason code has been deleted (Value 39).</summary>
        WORKREASON_DELETED_EVENT = 40,	/// <summary>A work timer reason code has been deleted (Value 40).</summary>
        WRAPUPREASON_DELETED_EVENT = 41,/// <summary>A wrapup reason code has been deleted (Value 41).</summary>
        USER_DELETED_EVENT = 42,		/// <summary>An agent has been deleted (Value 42).</summary>
        // [ V5.0 event types ]
        ASSIGN_CALL_EVENT = 43,			/// <summary>A call has been assigned to an agent by a request from the agent (Value 43).</summary>
        UNASSIGN_CALL_EVENT = 44,		/// <summary>A call has been unassigned to an agent by a request  from the agent. (Value 44).</summary>
        ENQUEUE_CALL_EVENT = 45,		/// <summary>A call has been enqueued (Value 45).</summary>
        DEQUEUE_CALL_EVENT = 46,		/// <summary>A call has been dequeued (Value 46).</summary>
        ROUTING_INFORMATION_UPDATED_EVENT = 47,	/// <summary>The numbers within the plan have been changed (Value 47).</summary>
        TIMEOUT_CALL_EVENT = 48,		/// <summary>An assigned call timed out (Value 48).</summary>
        // [ Callback event types ]
        DELIVERED_CALLBACK_EVENT = 49,		/// <summary>A request for a callback has been delivered (Value 49).</summary>
        MAKECALLFAILED_CALLBACK_EVENT = 50,	/// <summary>Negative confirmation of a callback request(Value 50).</summary>
        DIVERTED_CALLBACK_EVENT = 51,	/// <summary>A request for a callback has been diverted (Value 51).</summary>
        NEW_CALLBACKS_LIST_EVENT = 52,	/// <summary>A list of planned callbacks has arrived for one agent (Value 52).</summary>
        CALLBACK_RETRYREASON_UPDATED_EVENT = 53,/// <summary>A callback retry reason has been updated (Value 53).</summary>
        CALLBACK_RETRYREASON_DELETED_EVENT = 54,/// <summary>A callback retry reason has been deleted (Value 54).</summary>
        CALLBACK_DELETEREASON_UPDATED_EVENT = 55,/// <summary>A callback delete reason has been updated (Value 55).</summary>
        CALLBACK_DELETEREASON_DELETED_EVENT = 56,/// <summary>A callback delete reason has been deleted (Value 56).</summary>
        // [ WebCollaboration event types ]
        DIVERTED_WEB_CHAT_EVENT = 57,		/// <summary>A Web Chat Item has been diverted (Value 57).</summary>
        DELIVERED_WEB_CHAT_EVENT = 58,		/// <summary>A Web Chat Item has been delivered (Value 58).</summary>
        ESTABLISHED_WEB_CHAT_EVENT = 59,	/// <summary>A Web Chat has been established (Value 59).</summary>
        CONFERENCED_WEB_CHAT_EVENT = 60,	/// <summary>A Web Chat has been conferenced (Value 60).</summary>
        DISCONNECTED_WEB_CHAT_EVENT = 61,	/// <summary>A Web Chat has been disconnected (Value 61).</summary>
        CONTENT_WEB_CHAT_EVENT = 62,		/// <summary>The content of a Web Chat Item has been received (Value 62).</summary>
        CALL_ME_ANSWER_WEB_CHAT_EVENT = 63, /// <summary>A call-me-answer Web Chat Item has been been received (Value 63).</summary>
        // [ OpenMedia event types GTCONNECTOR (AGENT APPLICATION) ]
        OPENMEDIA_DISCARDREASON_UPDATED_EVENT = 64, /// <summary>An open media discard reason has been updated (Value 64).</summary>
        OPENMEDIA_DISCARDREASON_DELETED_EVENT = 65, /// <summary>An open media discard reason has been deleted (Value 65).</summary>
        DELIVERED_OPENMEDIA_EVENT = 66,             /// <summary>An open media has been delivered to the agent (Value 66).</summary>
        DISCONNECTED_OPENMEDIA_EVENT = 67,          /// <summary>An open media has been disconnected (Value 67).</summary>
        DIVERTED_OPENMEDIA_EVENT = 68,              /// <summary>An open media has been diverted (Value 68).</summary>
        ESTABLISHED_OPENMEDIA_EVENT = 69,           /// <summary>An open media has been established (Value 69).</summary>
        DEFERRED_OPENMEDIA_EVENT = 70,              /// <summary>An open media has been put on hold (pending / wrap up) (Value 70).</summary>
        RESUMED_OPENMEDIA_EVENT = 71,               /// <summary>An open media is resumed (Value 71).</summary>
        TRANSFERRED_OPENMEDIA_EVENT = 72,           /// <summary>An open media is transferred (Value 72).</summary>
        CONTENT_ADDED_OPENMEDIA_EVENT = 73,         /// <summary>An open media with more content received (Value 73).</summary>
        /// <summary>
        /// The highest event value is 74. Any new event needs a value above it.
        /// </summary>
        STREAM_RESPONSE_OPENMEDIA_EVENT = 74        /// <summary>An open media stream reponded (Value 74).</summary>

    }
    #endregion

    #region GTLCSTYPE - Logical call state
    /// <summary>
    /// Logical call state constants
    /// </summary>
    public enum GTLCSTYPE
    {
        /// <summary>Invalid</summary>
        NULL = 0,
        /// <summary>The origination of an outgoing call or notification of an incoming call to an extension</summary>
        INITIATE = 1,
        /// <summary>The initiator of a call is being alerted</summary>
        ALERTING = 2,
        /// <summary>Two devices have been joined to talk to each other</summary>
        CONNECTED = 3,
        /// <summary>A connection that has been temporarily disconnected</summary>
        HOLD = 4,
        /// <summary>A call is not connected and is awaiting further processing</summary>
        QUEUED = 5,
        /// <summary>Indicates that a call is in a failed state</summary>
        FAIL,
    }
    #endregion

    #region LINERESOURCETYPE - Type of line resource
    /// <summary>
    /// Type of line resource constants
    /// </summary>
    public enum LINERESOURCETYPE
    {
        /// <summary>
        /// Logging of an agent extension workhandling: AGENTEXTENSION location property in 
        /// Agent Workflow Events containing name of extension or identify the location 
        /// phone being used by the agent (Value 0).
        /// </summary>
        AGENTEXTENSION,
        /// <summary>
        /// Logging of an IVR (Network) requeue. (Value 1).
        /// </summary>
        IVREXTENSION,
        /// <summary>
        /// Logging of an agent acd queue location (first part of an internal requeue) 
        /// Agent Workflow Event containing LOCATIONACD is logged.(Value 2).
        /// </summary>
        AGENTACD,
        /// <summary>
        /// Logging of an agent rcg location (Value 3).
        /// </summary>
        AGENTRCG,
        /// <summary>
        /// A routing requeue. (Value 4).
        /// </summary>
        REQUEUE,
        /// <summary>
        /// Logging of an acd basic-routed call (complete the starting point of a 'path')  
        /// Systemwide Workflow Event containing LOCATIONACD is logged (Value 5) .
        /// </summary>
        BASICACD,
        /// <summary>
        /// Logging of an RCG basic-routed call Systemwide Workflow Event containing LOCATIONRCG is logged (Value 6).
        /// </summary>
        BASICRCG,
        /// <summary>
        /// Logging of a transfer (Value 7) .
        /// </summary>
        TRANSFERACD,
        /// <summary>
        /// Logging of a bounce (Value 8).
        /// </summary>
        BOUNCEACD,
        /// <summary>
        /// Logging of a bounce (Value 9).
        /// </summary>
        BOUNCERCG,
        /// <summary>
        /// Switchboard number for RNA files (Value 10).
        /// </summary>
        NETWORKTRANSITNUMBER,
        /// <summary>
        /// System LocationAcdNames set as IVRLOCATIONACD (Value 11).
        /// </summary>
        IVRACD,
        /// <summary>
        /// System LocationRcgNames set as IVRLOCATIONRCG (Value 12).
        /// </summary>
        IVRRCG,
        /// <summary>
        /// (Value 13).
        /// </summary>
        IVRTRUNKID,
        /// <summary>
        /// (Value 14).
        /// </summary>
        UNKNOWN,
        /// <summary>
        /// Any not-configured extension (Value 15).
        /// </summary>
        UNMONEXTENSION,
        /// <summary>
        /// Any not-configured trunk (Value 16).
        /// </summary>
        UNMONTRUNK,
        /// <summary>
        /// Any not-configured ACD queue (Value 17).
        /// </summary>
        UNMONACD,
        /// <summary>
        /// Any not-configured RCG(Value 18).
        /// </summary>
        UNMONRCG,	
        /// <summary>
        /// Any not-configured Trunkgroup (Value 19).
        /// </summary>
        TRUNKGROUP,
        /// <summary>
        /// Monitored agent view, extension enabled is a monitored trunk (Value 20).
        /// </summary>
        MONITOREDTRUNK,
        /// <summary>
        /// Last Transit Number entered in Routing Plan (Value 21).
        /// </summary>
        IVRTRANSITNUMBER,
        /// <summary>
        /// Nothing (Value 22).
        /// </summary>
        NORESOURCETYPE,
        /// <summary>
        /// Targeting error number configured in Routing Plan (Value 23).
        /// </summary>
        ROUTINGERRORNUMBER,
        /// <summary>
        /// Phone used when using the location transfer to... in Routing Plan (Value 24).
        /// </summary>
        ROUTINGTRANSFERNUMBER,
        /// <summary>
        /// Service number assumed for NetworkOverflowTo... in Routing Plan (Value 25).
        /// </summary>
        SERVICENUMBER,
        /// <summary>
        /// Defunct. Phone number configured in Network Transit Name Resolution Mapping in Configuration Tool (Value 26).
        /// </summary>
        TRANSITIONHUNTGROUP
    };
    #endregion

    #region LINESTATE Tgis is a call state Line State constants
    /// <summary>
    ///             Line State constants
    /// </summary>
    public enum LINESTATE
    {
        /// <summary>(Value 0)</summary>
        IDLE,
        /// <summary>(Value 1)</summary>
        DIALING,
        /// <summary>(Value 2)</summary>
        BUSY,
        /// <summary>(Value 3)</summary>
        RINGING,
        /// <summary>(Value 4)</summary>
        CONNECTED,
        /// <summary>(Value 5)</summary>
        QUEUED,
        /// <summary>(Value 6)</summary>
        ONHOLD,
        /// <summary>(Value 7)</summary>
        CONSULTING,
        /// <summary>(Value 8)</summary>
        OUTOFSERVICE,
        /// <summary>(Value 9)</summary>
        UNKNOWN
    };
    #endregion

    #region LINETYPE
    /// <summary>
    /// LIneType constants
    /// </summary>
    public enum LINETYPE
    {
        /// <summary>
        /// (Value 0)
        /// </summary>
        ANALOG,
        /// <summary>
        /// (Value 1)
        /// </summary>
        DIGITAL,
        /// <summary>
        /// (Value 2)
        /// </summary>
        OTHER,
        /// <summary>
        /// (Value 3)
        /// </summary>
        UNKNOWNTYPE
    };
    #endregion

    #region GTMESSAGETYPE - Message type
    /// <summary>
    /// GTMessage types constants
    /// </summary>
    public enum GTMESSAGETYPE
    {
        /// <summary>
        /// (Value 0)
        /// </summary>
        EVENT = 0,
        /// <summary>
        /// (Value 1)
        /// </summary>
        REQUEST = 1
    }
    #endregion

    #region GTMEDIATYPE - Media type
    /// <summary>
    /// GTMedia types constants
    /// </summary>
    public enum GTMEDIATYPE
    {
        /// <summary>
        /// (Value 0)
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Voice call. (Value 1)
        /// </summary>
        VOICE = 1,
        /// <summary>
        /// CallBack. (Value 2)
        /// </summary>
        CALLBACK = 2,
        /// <summary>
        /// Email. (Value 3)
        /// </summary>
        EMAIL = 3,
        /// <summary>
        /// Collaboration-Service WebCallback. (Value 4)
        /// </summary>
        WEB_COLLABORATION = 4,
        /// <summary>
        /// Open Media
        /// </summary>
        OPENMEDIA = 5,
        /// <summary>
        /// Number of (public) supported media types. (Value 6)
        /// </summary>
        MAXMEDIUM = 6
    }
    #endregion

    #region GTPARTYTYPE - Type (kind) of party
    /// <summary>
    /// GTParty type constants
    /// </summary>
    public enum GTPARTYTYPE
    {
        /// <summary>
        /// (Value 0)
        /// </summary>
        UNKNOWN,
        /// <summary>
        /// (Value 1)
        /// </summary>
        EXTERNAL,
        /// <summary>
        /// (Value 2)
        /// </summary>
        INTERNAL,
        /// <summary>
        /// (Value 3)
        /// </summary>
        AGENT,
        /// <summary>
        /// (Value 4)
        /// </summary>
        TRUNK,
        /// <summary>
        /// (Value 5)
        /// </summary>
        RCG,
        /// <summary>
        /// (Value 6)
        /// </summary>
        QUEUE,
        /// <summary>
        /// (Value 7)
        /// </summary>
        IVR
    }
    #endregion

    #region GTREALM
    /// <summary>GTRealm: ("service") Center </summary>
    public enum GTREALM
    {
        /// <summary>ADMINISTRATION ("Configuration") Center (Value 0).</summary>
        ADMINISTRATION,
        /// <summary>PRESENCE Center (Value 1).</summary>
        PRESENCE,
        /// <summary>(Value 2).</summary>
        TELEPHONY,
        /// <summary>REALTIME Center (Value 3).</summary>
        REALTIME,
        /// <summary>STATISTIC (Archiving) Center (Value 4).</summary>
        STATISTIC,
        /// <summary>CALLBACK Center (Value 5).</summary>
        CALLBACK,
        /// <summary>ROUTING Center (Value 6).</summary>
        ROUTING,
        /// <summary>WEB INTERACTION Center (Value 7).</summary>
        WEB_INTERACTION,
        /// <summary>OPEN MEIDA Center (Value 8)</summary>
        OPENMEDIA
    }
    #endregion

    #region SERVERSTATE
    /// <summary>
    /// Server State constants
    /// </summary>
    public enum SERVERSTATE
    {
        /// <summary>
        /// (Value 0)
        /// </summary>
        UNKNOWN,
        /// <summary>
        /// (Value 1)
        /// </summary>
        UNAVAILABLE,
        /// <summary>
        /// (Value 2)
        /// </summary>
        PARTIALLY_AVAILABLE,
        /// <summary>
        /// (Value 3)
        /// </summary>
        AVAILABLE
    };
    #endregion
}
