// Stand-in for the generated client of the ZTC catalogue's web service (ZtcService.svc), which is in no file here:
// the operations the case type synchronisation calls, over SOAP (BasicHttpBinding; the endpoint names
// BasicHttpBinding_IZtcService and BasicHttpsBinding_IZtcService come from the host's configuration).
namespace Dorneno.Ztc.D5SyncCore.WebServices.ZtcService {
    
    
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DecisionMakingRoleType", Namespace="http://schemas.datacontract.org/2004/07/Ztc")]
    public enum DecisionMakingRoleType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProposalRoles = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZtcService.IZtcService")]
    public interface IZtcService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetPublisedCaseTypes", ReplyAction="http://tempuri.org/IZtcService/GetPublisedCaseTypesResponse")]
        System.Guid[] GetPublisedCaseTypes(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetCaseTypeDetails", ReplyAction="http://tempuri.org/IZtcService/GetCaseTypeDetailsResponse")]
        string GetCaseTypeDetails(System.Guid CustomerId, System.Guid gCaseTypeId, ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetAccessRoles", ReplyAction="http://tempuri.org/IZtcService/GetAccessRolesResponse")]
        string GetAccessRoles(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetHandlingRoles", ReplyAction="http://tempuri.org/IZtcService/GetHandlingRolesResponse")]
        string GetHandlingRoles(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetProposalTemplates", ReplyAction="http://tempuri.org/IZtcService/GetProposalTemplatesResponse")]
        string GetProposalTemplates(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetDecisionListTemplates", ReplyAction="http://tempuri.org/IZtcService/GetDecisionListTemplatesResponse")]
        string GetDecisionListTemplates(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetMetadataSets", ReplyAction="http://tempuri.org/IZtcService/GetMetadataSetsResponse")]
        string GetMetadataSets(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetDocumentMetadatasets", ReplyAction="http://tempuri.org/IZtcService/GetDocumentMetadatasetsResponse")]
        string GetDocumentMetadatasets(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetTableValues", ReplyAction="http://tempuri.org/IZtcService/GetTableValuesResponse")]
        string GetTableValues(System.Guid gCustomerId, System.Guid gPropertyTableId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetFixedTableValues", ReplyAction="http://tempuri.org/IZtcService/GetFixedTableValuesResponse")]
        string GetFixedTableValues(System.Guid gCustomerId, string sFixedTableIdentifier, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetOrganizationalUnits", ReplyAction="http://tempuri.org/IZtcService/GetOrganizationalUnitsResponse")]
        string GetOrganizationalUnits(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetApprovalRoutes", ReplyAction="http://tempuri.org/IZtcService/GetApprovalRoutesResponse")]
        string GetApprovalRoutes(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat, System.Guid gOrganizationalUnitId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetApprovalRouteDetails", ReplyAction="http://tempuri.org/IZtcService/GetApprovalRouteDetailsResponse")]
        string GetApprovalRouteDetails(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat, System.Guid gApprovalRouteId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetDecisionMakingRoles", ReplyAction="http://tempuri.org/IZtcService/GetDecisionMakingRolesResponse")]
        string GetDecisionMakingRoles(System.Guid gCustomerId, DecisionMakingRoleType enumDecisionMakingRoleType, ZtcPublicationFormat enumZtcPublicationFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/GetChapters", ReplyAction="http://tempuri.org/IZtcService/GetChaptersResponse")]
        string GetChapters(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat, System.Guid gOrganizationalUnitId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/IdentifyCustomer", ReplyAction="http://tempuri.org/IZtcService/IdentifyCustomerResponse")]
        System.Guid IdentifyCustomer(string sNameFromLicense);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZtcService/SyncCaseType", ReplyAction="http://tempuri.org/IZtcService/SyncCaseTypeResponse")]
        void SyncCaseType(System.Guid gCustomerId, string sCaseTypeDetails, ZtcXmlFormat enumZtcXmlFormat);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ZtcServiceClient : System.ServiceModel.ClientBase<IZtcService>, IZtcService {
        
        public ZtcServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public System.Guid[] GetPublisedCaseTypes(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment) {
            return base.Channel.GetPublisedCaseTypes(CustomerId, enumZtcPublicationFormat, sD5Environment);
        }
        
        public string GetCaseTypeDetails(System.Guid CustomerId, System.Guid gCaseTypeId, ZtcPublicationFormat enumZtcPublicationFormat, string sD5Environment) {
            return base.Channel.GetCaseTypeDetails(CustomerId, gCaseTypeId, enumZtcPublicationFormat, sD5Environment);
        }
        
        public string GetAccessRoles(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetAccessRoles(CustomerId, enumZtcPublicationFormat);
        }
        
        public string GetHandlingRoles(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetHandlingRoles(CustomerId, enumZtcPublicationFormat);
        }
        
        public string GetProposalTemplates(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetProposalTemplates(CustomerId, enumZtcPublicationFormat);
        }
        
        public string GetDecisionListTemplates(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetDecisionListTemplates(CustomerId, enumZtcPublicationFormat);
        }
        
        public string GetMetadataSets(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetMetadataSets(CustomerId, enumZtcPublicationFormat);
        }
        
        public string GetDocumentMetadatasets(System.Guid CustomerId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetDocumentMetadatasets(CustomerId, enumZtcPublicationFormat);
        }
        
        public string GetTableValues(System.Guid gCustomerId, System.Guid gPropertyTableId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetTableValues(gCustomerId, gPropertyTableId, enumZtcPublicationFormat);
        }
        
        public string GetFixedTableValues(System.Guid gCustomerId, string sFixedTableIdentifier, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetFixedTableValues(gCustomerId, sFixedTableIdentifier, enumZtcPublicationFormat);
        }
        
        public string GetOrganizationalUnits(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetOrganizationalUnits(gCustomerId, enumZtcPublicationFormat);
        }
        
        public string GetApprovalRoutes(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat, System.Guid gOrganizationalUnitId) {
            return base.Channel.GetApprovalRoutes(gCustomerId, enumZtcPublicationFormat, gOrganizationalUnitId);
        }
        
        public string GetApprovalRouteDetails(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat, System.Guid gApprovalRouteId) {
            return base.Channel.GetApprovalRouteDetails(gCustomerId, enumZtcPublicationFormat, gApprovalRouteId);
        }
        
        public string GetDecisionMakingRoles(System.Guid gCustomerId, DecisionMakingRoleType enumDecisionMakingRoleType, ZtcPublicationFormat enumZtcPublicationFormat) {
            return base.Channel.GetDecisionMakingRoles(gCustomerId, enumDecisionMakingRoleType, enumZtcPublicationFormat);
        }
        
        public string GetChapters(System.Guid gCustomerId, ZtcPublicationFormat enumZtcPublicationFormat, System.Guid gOrganizationalUnitId) {
            return base.Channel.GetChapters(gCustomerId, enumZtcPublicationFormat, gOrganizationalUnitId);
        }
        
        public System.Guid IdentifyCustomer(string sNameFromLicense) {
            return base.Channel.IdentifyCustomer(sNameFromLicense);
        }
        
        public void SyncCaseType(System.Guid gCustomerId, string sCaseTypeDetails, ZtcXmlFormat enumZtcXmlFormat) {
            base.Channel.SyncCaseType(gCustomerId, sCaseTypeDetails, enumZtcXmlFormat);
        }
    }
}
