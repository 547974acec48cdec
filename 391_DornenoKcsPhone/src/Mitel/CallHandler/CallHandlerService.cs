namespace Dorneno.Kcs.Phone.Mitel.CallHandler {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CallHandlerServiceBinding", Namespace="http://mitel.com/oig/cc/standard/CallHandlerService")]
    public partial class CallHandlerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CallHandlerService() {
            this.Url = global::Dorneno.Kcs.Phone.Mitel.Properties.Settings.Default.Dorneno_Kcs_Phone_Mitel_CallHandler_CallHandlerService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:monitorObject", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public long monitorObject(long sessionId, string dialableNumber) {
            object[] results = this.Invoke("monitorObject", new object[] {
                        sessionId,
                        dialableNumber});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:stopMonitor", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void stopMonitor(long sessionId, long objectId) {
            this.Invoke("stopMonitor", new object[] {
                        sessionId,
                        objectId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:makeCall", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string makeCall(long sessionId, long objectId, string dialledNumber) {
            object[] results = this.Invoke("makeCall", new object[] {
                        sessionId,
                        objectId,
                        dialledNumber});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:answerCall", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void answerCall(long sessionId, long objectId, string globalCallId) {
            this.Invoke("answerCall", new object[] {
                        sessionId,
                        objectId,
                        globalCallId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:holdCall", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void holdCall(long sessionId, long objectId, string globalCallId) {
            this.Invoke("holdCall", new object[] {
                        sessionId,
                        objectId,
                        globalCallId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:retrieveCall", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void retrieveCall(long sessionId, long objectId, string globalCallId) {
            this.Invoke("retrieveCall", new object[] {
                        sessionId,
                        objectId,
                        globalCallId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:clearCall", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void clearCall(long sessionId, long objectId, string globalCallId) {
            this.Invoke("clearCall", new object[] {
                        sessionId,
                        objectId,
                        globalCallId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:consultCall", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string consultCall(long sessionId, long objectId, string globalCallId, string dialledNumber) {
            object[] results = this.Invoke("consultCall", new object[] {
                        sessionId,
                        objectId,
                        globalCallId,
                        dialledNumber});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:transferCall", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void transferCall(long sessionId, long objectId, string heldGlobalCallId, string consultedGlobalCallId) {
            this.Invoke("transferCall", new object[] {
                        sessionId,
                        objectId,
                        heldGlobalCallId,
                        consultedGlobalCallId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:blindTransfer", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void blindTransfer(long sessionId, long objectId, string globalCallId, string dialledNumber) {
            this.Invoke("blindTransfer", new object[] {
                        sessionId,
                        objectId,
                        globalCallId,
                        dialledNumber});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:setDoNotDisturb", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setDoNotDisturb(long sessionId, long objectId, bool enabled) {
            this.Invoke("setDoNotDisturb", new object[] {
                        sessionId,
                        objectId,
                        enabled});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getDoNotDisturb", RequestNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", ResponseNamespace="http://mitel.com/oig/cc/standard/CallHandlerService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool getDoNotDisturb(long sessionId, long objectId) {
            object[] results = this.Invoke("getDoNotDisturb", new object[] {
                        sessionId,
                        objectId});
            return ((bool)(results[0]));
        }
    }
}
