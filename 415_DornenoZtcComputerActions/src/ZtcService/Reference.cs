// Stand-in for the generated client of the ZTC catalogue's web service (ZtcService.svc), which is in no file here: the operations this part calls, over SOAP (BasicHttpBinding).
namespace Dorneno.Ztc.ComputerActions.ZtcService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZtcPublicationFormat", Namespace="http://schemas.datacontract.org/2004/07/Ztc")]
    public enum ZtcPublicationFormat : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        D53 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        J6013 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        J6024 = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZtcXmlFormat", Namespace="http://schemas.datacontract.org/2004/07/Ztc")]
    public enum ZtcXmlFormat : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VHIC = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZtcService.IZtcService")]
    public interface IZtcService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetResultInfo", ReplyAction="http://tempuri.org/IZtcService/GetResultInfoResponse")]
        string GetResultInfo(System.Guid gCustomerId, System.Guid gResultId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetStatusInfo", ReplyAction="http://tempuri.org/IZtcService/GetStatusInfoResponse")]
        string GetStatusInfo(System.Guid gCustomerId, System.Guid gStatusId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetLastStatusInfo", ReplyAction="http://tempuri.org/IZtcService/GetLastStatusInfoResponse")]
        string GetLastStatusInfo(System.Guid gCustomerId, System.Guid gCaseTypeId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ZtcServiceClient : System.ServiceModel.ClientBase<IZtcService>, IZtcService {
        
        public ZtcServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ZtcServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetResultInfo(System.Guid gCustomerId, System.Guid gResultId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetResultInfo(gCustomerId, gResultId, enumZtcPublicationFormat);
        }
        
        public string GetStatusInfo(System.Guid gCustomerId, System.Guid gStatusId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetStatusInfo(gCustomerId, gStatusId, enumZtcPublicationFormat);
        }
        
        public string GetLastStatusInfo(System.Guid gCustomerId, System.Guid gCaseTypeId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetLastStatusInfo(gCustomerId, gCaseTypeId, enumZtcPublicationFormat);
        }
    }
}
