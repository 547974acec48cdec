namespace Dorneno.Integrations.VelviVia {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FileMessage", WrapperNamespace="www.dorneno.com/services", IsWrapped=true)]
    public partial class FileMessage {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="www.dorneno.com/services", MustUnderstand=true)]
        public global::VelviVia.Entities.File FileEntity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="www.dorneno.com/services", MustUnderstand=true)]
        public string Token;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="www.dorneno.com/services", MustUnderstand=true)]
        public bool Uploaded;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="www.dorneno.com/services", Order=0)]
        public System.IO.Stream FileData;
        
        public FileMessage() {
        }
    }
}
