namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFieldsResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFieldsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetFieldsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public FieldInfo[] FieldInfoData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetFieldsResponse() {
        }

        public GetFieldsResponse(bool GetFieldsResult, FieldInfo[] FieldInfoData, string LastError) {
            this.GetFieldsResult = GetFieldsResult;
            this.FieldInfoData = FieldInfoData;
            this.LastError = LastError;
        }
    }
}
