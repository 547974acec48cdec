using System;

namespace Dorneno.Kcs.Phone.GTConnect
{
    #region application

    /// <summary>
    /// This is the body sent to register this application with GTConnect. The property names are
    /// lower camel case because they become the JSON field names.
    /// </summary>
    public class GTRegisterApplication
    {
        public string webhookURL { get; set; }
        public string webhookAPIVersion { get; set; }
        public GTApplication application { get; set; }
    }

    /// <summary>
    /// The body is empty because the session token and realm are sent outside the body.
    /// </summary>
    public class GTUnregisterApplication
    {
        // Contains no other data but sessionTokenHeader and realm
    }

    public class GTKeepAlive
    {
        // Contains no other data but sessionTokenHeader and realm 
    }

    public class GTGetServerState
    {
        public GTREALM realm { get; set; }
    }

    /// <summary>
    /// The returned session token identifies the session in later requests, such as keep-alive and
    /// unregister.
    /// </summary>
    public class GTRegisterApplicationResponse : GTBaseResponse
    {
        public string sessionToken { get; set; }
    }

    public class GTKeepAliveResponse : GTBaseResponse
    {
        public string type { get; set; }
    }

    public class GTGetServerStateResponse : GTBaseResponse
    {
        public SERVERSTATE serverState { get; set; }
    }

    #endregion application

    #region response

    /// <summary>
    /// On success, errorCode and errorDetails are expected to be empty. Callers check them instead
    /// of relying on an exception.
    /// </summary>
    public class GTBaseResponse
    {
        public string errorCode { get; set; }
        public string errorDetails { get; set; }
    }

    #endregion response

    #region Application

    public class GTApplication
    {
        /// <summary>
        /// Name that GTConnect shows in administration of the VIP
        /// Now defined in config XXXphoneGTConnect.exe.config
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Token and busUnitName are sent together with name in the application block of the
        /// registration.
        /// </summary>
        public string token { get; set; }
        public string busUnitName { get; set; }
    }

    #endregion Application

    #region commands

    public class GTLogonCommand
    {
        /// <summary>
        /// agentKey is a number, while extension is passed through as text without any parsing.
        /// </summary>
        public int agentKey { get; set; }
        public string extension { get; set; }
    }

    public class GTLogoffCommand
    {
        public int agentKey { get; set; }
    }

    public class GTDialCommand
    {
        public string from { get; set; }
        public string to { get; set; }

        /// <summary>
        /// When set, this number is shown on the display of the called device
        /// </summary>
        public string numberToDisplay { get; set; }

        /// <summary>
        /// When set, this name is shown on the display of the called device
        /// </summary>
        public string nameToDisplay { get; set; }
    }

    public class GTAnswerCommand
    {
        public string from { get; set; }
    }

    public class GTDisconnectCommand
    {
        public string from { get; set; }

        /// <summary>
        /// Indicates that workflows have disconnected and the event is already handled at the Workflow side.
        /// 
        /// Per default we do not have to handle this event. In case of async agent state,
        /// we call the MSF SetAgentState module. This fails because the call is already disconnected.
        /// 
        /// Normally we needed a 'await' but this slows down the disconnect process. 
        /// This meant for inbound calls caller was hearing unexpected voice.
        /// </summary>
        public bool workflowDisconnected { get; set; }
    }

    public class GTConsultCommand : GTBaseCommand
    {
        public string to { get; set; }
    }

    public class GTHoldCommand : GTBaseCommand
    {
        // Contains no other data but from and uniqueCallId
    }

    public class GTRetrieveCommand : GTBaseCommand
    {
        // Contains no other data but from and uniqueCallId
    }

    public class GTReconnectCommand : GTBaseCommand
    {
        // Contains no other data but from and uniqueCallId
    }

    public class GTConferenceCommand : GTBaseCommand
    {
        // Contains no other data but from and uniqueCallId
    }

    public class GTTransferCommand : GTBaseCommand
    {
        // Contains no other data but from and uniqueCallId
    }

    public class GTSingleStepTransferCommand : GTBaseCommand
    {
        public string to { get; set; }
        /// <summary>
        /// When this is set, the transfer is started by a workflow rather than by an agent.
        /// </summary>
        public bool workflowTransfer { get; set; }
    }

    public class GTDivertCommand : GTBaseCommand
    {
        public string to { get; set; }
    }

    public class GTQueryLineRequestCommand
    {
        public string extension { get; set; }
    }

    /// <summary>
    /// This is a response shape, despite its Command suffix, and it repeats the error fields of
    /// GTBaseResponse instead of inheriting them.
    /// </summary>
    public class GTQueryLineResponseCommand
    {
        public string errorCode { get; set; }
        public string errorDetails { get; set; }
        public string agentId { get; set; }
        public string uniqueCallId { get; set; }
        public int agentKey { get; set; }
        public int teamKey { get; set; }
        public string firstCallId { get; set; }
        public string secondCallId { get; set; }
        public LINERESOURCETYPE resourceType { get; set; }
        public LINERESOURCETYPE adminResourceType { get; set; }
        public LINESTATE status { get; set; }
        public LINESTATE prevStatus { get; set; }
        public LINETYPE type { get; set; }
        /// <summary>
        /// Deserialized as a DateTime. The time zone depends on how the serializer reads the value
        /// sent by the server.
        /// </summary>
        public DateTime stateEnteredAt { get; set; }
        public int busUnitKey { get; set; }
    }

    public class GTStartListenForEventsCommand
    {
        public string resource { get; set; }
    }

    public class GTStopListenForEventsCommand
    {
        public string resource { get; set; }
    }

    #endregion commands

    #region Helpers

    /// <summary>
    /// Commands derived from this class act on a specific call, identified by the from line and
    /// uniqueCallId together.
    /// </summary>
    public class GTBaseCommand
    {
        public string from { get; set; }

        public string uniqueCallId { get; set; }
    }

    #endregion Helpers
}
