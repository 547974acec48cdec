namespace Dorneno.Kcs.Phone.Mitel.AdvEventHandlerService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AdvEventHandlerServiceBinding", Namespace="http://mitel.com/oig/cc/standard/AdvEventHandlerService")]
    public partial class AdvEventHandlerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public AdvEventHandlerService() {
            this.Url = global::Dorneno.Kcs.Phone.Mitel.Properties.Settings.Default.Dorneno_Kcs_Phone_Mitel_AdvEventHandlerService_AdvEventHandlerService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:advGetEvents", RequestNamespace="http://mitel.com/oig/cc/standard/AdvEventHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/AdvEventHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("event")]
        public advEventMsg[] advGetEvents(long sessionId, int timeout) {
            object[] results = this.Invoke("advGetEvents", new object[] {
                        sessionId,
                        timeout});
            return ((advEventMsg[])(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mitel.com/oig/cc/standard/AdvEventHandlerService")]
    public partial class advEventMsg {
        
        public advEventMsgEventType EventType { get; set; }
        
        public long ObjectId { get; set; }
        
        public string GlobalCallId { get; set; }
        
        public string CallingNumber { get; set; }
        
        public string CalledNumber { get; set; }
        
        public string DialledNumber { get; set; }
        
        public string OriginalCallingNumber { get; set; }
        
        public string TransferredFrom { get; set; }
        
        public advEventMsgCallEventCause CallEventCause { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://mitel.com/oig/cc/standard/AdvEventHandlerService")]
    public enum advEventMsgEventType {
        ORIGINATED,
        DELIVERED,
        ESTABLISHED,
        HELD,
        RETRIEVED,
        CONNECTION_CLEARED,
        TRANSFERRED,
        FAILED,
        DO_NOT_DISTURB_SET,
        DO_NOT_DISTURB_CLEARED,
        OUT_OF_SERVICE,
        ACD_CALL_DELIVERED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://mitel.com/oig/cc/standard/AdvEventHandlerService")]
    public enum advEventMsgCallEventCause {
        NORMAL,
        CONS_CALL_INVOKED,
        RETRIEVE_INVOKED,
        CLEAR_INVOKED,
        DESTINATION_BUSY,
        DESTINATION_DO_NOT_DISTURB,
        DESTINATION_NOT_OBTAINABLE,
        NETWORK_BUSY,
        NETWORK_NOT_OBTAINABLE,
    }
}
