// Stand-in for the generated client of the process-modelling service (iNavigator's ModelDSP port), which is in no file
// here: the two operations the iNavigator case type synchronisation calls, over SOAP (the endpoint names IModelDSPPort and
// SecureIModelDSPPort come from the host's configuration).
namespace Dorneno.Ztc.D5SyncCore.INavigatorService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.inavigator.example/", ConfigurationName="INavigatorService.IModelDSP")]
    public interface IModelDSP {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        string GetProtocolNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        string GetObjectData(string protocolName, string methodName, string parameters);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ModelDSPClient : System.ServiceModel.ClientBase<IModelDSP>, IModelDSP {
        
        public ModelDSPClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public string GetProtocolNames() {
            return base.Channel.GetProtocolNames();
        }
        
        public string GetObjectData(string protocolName, string methodName, string parameters) {
            return base.Channel.GetObjectData(protocolName, methodName, parameters);
        }
    }
}
