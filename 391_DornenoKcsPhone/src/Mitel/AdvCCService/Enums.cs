namespace Dorneno.Kcs.Phone.Mitel.AdvCCService
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mitel.com/oig/cc")]
    public enum accountCodeType {
        
        VERIFIED_ACCOUNT_CODE,
        
        UNVERIFIED_ACCOUNT_CODE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mitel.com/oig/cc/advanced")]
    public enum acdAgentType {
        
        TRADITIONAL,
        
        HOTDESK_ACD_EXPRESS,
        
        HOTDESK_ACD2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mitel.com/oig/cc/advanced")]
    public enum advCallEventAttributeNames {
        
        DIALED_DIGITS,
        
        CURRENT_GLOBAL_CALL_ID,
        
        PRIMARY_GLOBAL_CALLID,
        
        SECONDARY_GLOBAL_CALLID,
        
        WORK_TIMER_ACTIVE,
        
        DISTRIBUTION_RING_GRP_RINGALL,
        
        DISTRIBUTION_RING_GRP_CASCADE,
        
        DISTRIBUTION_HUNT_GRP_CIRCULAR,
        
        DISTRIBUTION_HUNT_GRP_LINEAR,
        
        DISTRIBUTION_PERSONAL_RING_GRP,
        
        DISTRIBUTION_RING_GRP_TERMINAL,
        
        DISTRIBUTION_RING_GRP_CIRCULAR_CASCADE,
        
        DISTRIBUTION_RING_GRP_CIRCULAR,
        
        DISTRIBUTION_RING_GRP_LGMR,
        
        INVALID_RING_GROUP_TYPE,
        
        QUEUE_POSITION,
        
        PIN_SECURITY_SERVICE,
        
        ICP_ID,
        
        GROUP_MEMBER_ANSWERED,
        
        TRUNK_CALL_ID,
        
        PBX_EVENT_TIMESTAMP,
        
        DEVICE_TYPE,
        
        TWIN_NAME,
        
        TWIN_NUMBER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mitel.com/oig/cc/advanced")]
    public enum advCallEventType {
        
        UNKNOWN,
        
        ACCOUNT_CODE_SET,
        
        ACD2_PATH,
        
        ACD2_GROUP,
        
        GROUP,
        
        ACD_AGENT_FEATURE,
        
        ACTIVATE_FEATURE,
        
        CALL_CLEAR,
        
        CALL_CONFERENCED,
        
        CALL_DELIVERED,
        
        CALL_DIVERTED,
        
        CALL_ESTABLISHED,
        
        CALL_FAILED,
        
        CALL_HELD,
        
        CALL_ORIGINATED,
        
        CALL_QUEUED,
        
        CALL_RECEIVED,
        
        CALL_RETRIEVED,
        
        CALL_TRANSFERRED,
        
        CMD_RESPONSE,
        
        CONFERENCE_HELD,
        
        CONFERENCE_FEATURE,
        
        DEVICE_DROPPED,
        
        EXTENSION_IN_USE,
        
        FORWARD_FEATURE,
        
        IN_SERVICE,
        
        MONITOR_SET,
        
        OUT_OF_SERVICE,
        
        REMOTE_PARTY_UPDATE,
        
        RESILIENT_DEVICE,
        
        ROUTING_DEVICE,
        
        TRUNK_DIGITS_OUTPULSED,
        
        WORK_TIMER_EXPIRED,
        
        USERID_FEATURE,

        GROUP_PRESENCE_FEATURE,

        ACD_EXPRESS_GROUP_EVENT,

        INFORMATION_UPDATE,

        MONITOR_FAILED_EVENT,

        PRG_MONITOR_SET_EVENT,

        PRG_MONITOR_FAILED_EVENT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mitel.com/oig/cc/advanced")]
    public enum advEventType {
        
        UNKNOWN,
        
        CALL_EVENT,
        
        FEATURE_EVENT,
        
        ACD_EVENT,
        
        SYSTEM_EVENT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mitel.com/oig/cc/advanced")]
    public enum advFeatureEventAttributeNames {
        
        CALL_STATE,
        
        DEVICE_NUMBER,
        
        USER_DN,
        
        GROUP_DN,
        
        FORWARD_DN,
        
        AGENT_DN,
        
        AGENT_ID,
        
        REGISTRATION_DN,
        
        USER_TYPE,
        
        FEATURE_EVENT_STATE,
        
        ICP_ID,
        
        ACD_AGENT_MAKE_BUSY_CODE,
        
        INVOKER_DN,
        
        INVOKER_LINE_NUM,
        
        BRIDGE_PARTY_DN,
        
        BRIDGE_PARTY_LINE_NUM,
        
        BRIDGE_STATUS,
        
        BRIDGE_COACH_MODE,
        
        BRIDGE_NUMBER_REQUESTORS,
        
        BRIDGE_REQUESTOR_DN,
        
        TRANSDUCER_TYPE,
        
        TRANSDUCER_USAGE,
        
        TRANSDUCER_STATUS,
    }
}
