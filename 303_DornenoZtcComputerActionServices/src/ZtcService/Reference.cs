namespace Dorneno.Ztc.ComputerActionServices.ZtcService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZtcService.IZtcService")]
    public interface IZtcService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetPublisedCaseTypes", ReplyAction="http://tempuri.org/IZtcService/GetPublisedCaseTypesResponse")]
        System.Guid[] GetPublisedCaseTypes(System.Guid CustomerId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetCaseTypeDetails", ReplyAction="http://tempuri.org/IZtcService/GetCaseTypeDetailsResponse")]
        string GetCaseTypeDetails(System.Guid CustomerId, System.Guid gCaseTypeId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetAccessRoles", ReplyAction="http://tempuri.org/IZtcService/GetAccessRolesResponse")]
        string GetAccessRoles(System.Guid CustomerId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetHandlingRoles", ReplyAction="http://tempuri.org/IZtcService/GetHandlingRolesResponse")]
        string GetHandlingRoles(System.Guid CustomerId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetTableValues", ReplyAction="http://tempuri.org/IZtcService/GetTableValuesResponse")]
        string GetTableValues(System.Guid gCustomerId, System.Guid gPropertyTableId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetFixedTableValues", ReplyAction="http://tempuri.org/IZtcService/GetFixedTableValuesResponse")]
        string GetFixedTableValues(System.Guid gCustomerId, string sFixedTableIdentifier, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/IdentifyCustomer", ReplyAction="http://tempuri.org/IZtcService/IdentifyCustomerResponse")]
        System.Guid IdentifyCustomer(string sNameFromLicense);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/PublishIControllerCaseType", ReplyAction="http://tempuri.org/IZtcService/PublishIControllerCaseTypeResponse")]
        string PublishIControllerCaseType(string sXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/SyncCaseType", ReplyAction="http://tempuri.org/IZtcService/SyncCaseTypeResponse")]
        void SyncCaseType(System.Guid gCustomerId, string sCaseTypeDetails, Dorneno.Ztc.ComputerActions.ZtcService.ZtcXmlFormat enumZtcXmlFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetResultInfo", ReplyAction="http://tempuri.org/IZtcService/GetResultInfoResponse")]
        string GetResultInfo(System.Guid gCustomerId, System.Guid gResultId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetStatusInfo", ReplyAction="http://tempuri.org/IZtcService/GetStatusInfoResponse")]
        string GetStatusInfo(System.Guid gCustomerId, System.Guid gStatusId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
       
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetLastStatusInfo", ReplyAction="http://tempuri.org/IZtcService/GetLastStatusInfoResponse")]
        string GetLastStatusInfo(System.Guid gCustomerId, System.Guid gCaseTypeId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat);
       
 
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ZtcServiceClient : System.ServiceModel.ClientBase<IZtcService>, IZtcService {
        
        /// <remarks/>
        public ZtcServiceClient() {
        }
        
        /// <remarks/>
        public ZtcServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public ZtcServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ZtcServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ZtcServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public System.Guid[] GetPublisedCaseTypes(System.Guid CustomerId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment) {
            return base.Channel.GetPublisedCaseTypes(CustomerId, enumZtcPublicationFormat, sD5Environment);
        }
        
        /// <remarks/>
        public string GetCaseTypeDetails(System.Guid CustomerId, System.Guid gCaseTypeId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment) {
            return base.Channel.GetCaseTypeDetails(CustomerId, gCaseTypeId, enumZtcPublicationFormat, sD5Environment);
        }
        
        /// <remarks/>
        public string GetAccessRoles(System.Guid CustomerId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetAccessRoles(CustomerId, enumZtcPublicationFormat);
        }
        
        /// <remarks/>
        public string GetHandlingRoles(System.Guid CustomerId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetHandlingRoles(CustomerId, enumZtcPublicationFormat);
        }
        
        /// <remarks/>
        public string GetTableValues(System.Guid gCustomerId, System.Guid gPropertyTableId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetTableValues(gCustomerId, gPropertyTableId, enumZtcPublicationFormat);
        }
        
        /// <remarks/>
        public string GetFixedTableValues(System.Guid gCustomerId, string sFixedTableIdentifier, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetFixedTableValues(gCustomerId, sFixedTableIdentifier, enumZtcPublicationFormat);
        }
        
        /// <remarks/>
        public System.Guid IdentifyCustomer(string sNameFromLicense) {
            return base.Channel.IdentifyCustomer(sNameFromLicense);
        }
        
        /// <remarks/>
        public string PublishIControllerCaseType(string sXml) {
            return base.Channel.PublishIControllerCaseType(sXml);
        }
        
        /// <remarks/>
        public void SyncCaseType(System.Guid gCustomerId, string sCaseTypeDetails, Dorneno.Ztc.ComputerActions.ZtcService.ZtcXmlFormat enumZtcXmlFormat) {
            base.Channel.SyncCaseType(gCustomerId, sCaseTypeDetails, enumZtcXmlFormat);
        }
        
        /// <remarks/>
        public string GetResultInfo(System.Guid gCustomerId, System.Guid gResultId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetResultInfo(gCustomerId, gResultId, enumZtcPublicationFormat);
        }
        
        /// <remarks/>
        public string GetStatusInfo(System.Guid gCustomerId, System.Guid gStatusId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetStatusInfo(gCustomerId, gStatusId, enumZtcPublicationFormat);
        }

        /// <remarks/>
        public string GetLastStatusInfo(System.Guid gCustomerId, System.Guid gCaseTypeId, Dorneno.Ztc.ComputerActions.ZtcService.ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetLastStatusInfo(gCustomerId, gCaseTypeId, enumZtcPublicationFormat);
        }
    }
}
