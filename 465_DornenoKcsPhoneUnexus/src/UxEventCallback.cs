using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Phone.Unexus
{
    /// <summary>
    /// Webhook payload. Only extension call statuses are modelled with fields; the other lists hold
    /// empty types.
    /// </summary>
    public class UxEventCallback
    {
        public List<UxAgentStatus> AgentStatuses { get; set; }
        public List<UxRouterStatus> RouterStatuses { get; set; }
        public List<UxPhoneInteraction> PhoneInteractions { get; set; }
        public List<UxExtensionCallStatus> ExtensionCallStatuses { get; set; }
        public List<UxPhonePlayerEvent> PhonePlayerEvents { get; set; }
    }


    /// <summary>
    /// Deserialized without fields, so the event content is discarded.
    /// </summary>
    public class UxAgentStatus
    {
        
    }


    public class UxRouterStatus
    {
        
    }


    public class UxPhoneInteraction
    {
        
    }




    /// <summary>
    /// Status of one extension holding up to two calls: the 1 fields describe the primary call and
    /// the 2 fields the held or consultation call.
    /// </summary>
    public class UxExtensionCallStatus
    {
        public string Extension { get; set; }
        //The user is an optional field. It will show information from the server point of view, such as what the status of a given extension (logged by a user or not).
        //This is useful to control the whole call flow (such as logging the user off if her or his extension call is dropped).
        public string User { get; set; }
        //Number of current established calls.
        public int NumberOfCalls { get; set; }
        //Number of active calls (in addition to held calls) <= NumberOfCalls.
        public int CurrentActive { get; set; }
        //Status of the primary call (same list as the Call Status property).
        public CallStatus Status1 { get; set; }
        //Status of the secondary call (same list as the Call Status property).
        public CallStatus Status2 { get; set; }
        //Cause code for the event in the current established call (please see the Event Cause table).
        public EventCause Cause1 { get; set; }
        //Cause code for the event in the current held/secondary call (please see the Event Cause table).
        public EventCause Cause2 { get; set; }
        //ID for the current established call.
        public int CTICallID1 { get; set; }
        //ID for the current held/consultation call.
        public int CTICallID2 { get; set; }
        //Inbound/outbound CLI (CALLING_NUMBER) for the call, should it exist.
        public string Cli1 { get; set; }
        //Inbound/outbound CLI (CALLING_NUMBER) for the call, should it exist.
        public string Cli2 { get; set; }
    }



    public class UxPhonePlayerEvent
    {
    }
}
