// Message contracts of the generated Corsa SOAP client that the client and its interface use and no file of the first commit declares; written from the client's wrappers.
namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPermit", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddPermitRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string UserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public bool Modify;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DateTo;
        
        public AddPermitRequest() {
        }
        
        public AddPermitRequest(string ObjectType, string ObjectID, string UserID, bool Modify, string DateTo) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.UserID = UserID;
            this.Modify = Modify;
            this.DateTo = DateTo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPermitResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddPermitResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool AddPermitResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public AddPermitResponse() {
        }
        
        public AddPermitResponse(bool AddPermitResult, string LastError) {
            this.AddPermitResult = AddPermitResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddRECity", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddRECityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string City;
        
        public AddRECityRequest() {
        }
        
        public AddRECityRequest(string City) {
            this.City = City;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddRECityResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddRECityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool AddRECityResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public AddRECityResponse() {
        }
        
        public AddRECityResponse(bool AddRECityResult, string LastError) {
            this.AddRECityResult = AddRECityResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddREStreet", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddREStreetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string Street;
        
        public AddREStreetRequest() {
        }
        
        public AddREStreetRequest(string City, string Street) {
            this.City = City;
            this.Street = Street;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddREStreetResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddREStreetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool AddREStreetResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public AddREStreetResponse() {
        }
        
        public AddREStreetResponse(bool AddREStreetResult, string LastError) {
            this.AddREStreetResult = AddREStreetResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddSenderAddr", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddSenderAddrRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string AfzAanRelType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string AfzAanRelID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string AfzAanExtRelID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string RelationType;
        
        public AddSenderAddrRequest() {
        }
        
        public AddSenderAddrRequest(string ObjectID, string AfzAanRelType, string AfzAanRelID, string AfzAanExtRelID, string RelationType) {
            this.ObjectID = ObjectID;
            this.AfzAanRelType = AfzAanRelType;
            this.AfzAanRelID = AfzAanRelID;
            this.AfzAanExtRelID = AfzAanExtRelID;
            this.RelationType = RelationType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddSenderAddrResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class AddSenderAddrResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool AddSenderAddrResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public AddSenderAddrResponse() {
        }
        
        public AddSenderAddrResponse(bool AddSenderAddrResult, string LastError) {
            this.AddSenderAddrResult = AddSenderAddrResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseConnectDocumentType", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseConnectDocumentTypeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string DocumentID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string DocTypeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string CaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public bool ProcessSysSteps;
        
        public CaseConnectDocumentTypeRequest() {
        }
        
        public CaseConnectDocumentTypeRequest(string DocumentID, string DocTypeID, string CaseID, string ObjectType, string ObjectID, bool ProcessSysSteps) {
            this.DocumentID = DocumentID;
            this.DocTypeID = DocTypeID;
            this.CaseID = CaseID;
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.ProcessSysSteps = ProcessSysSteps;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseConnectDocumentTypeResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseConnectDocumentTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseConnectDocumentTypeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string StartedCaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CaseConnectDocumentTypeResponse() {
        }
        
        public CaseConnectDocumentTypeResponse(bool CaseConnectDocumentTypeResult, string StartedCaseID, string LastError) {
            this.CaseConnectDocumentTypeResult = CaseConnectDocumentTypeResult;
            this.StartedCaseID = StartedCaseID;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetDocumentTypes", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetDocumentTypesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool StartersOnly;
        
        public CaseGetDocumentTypesRequest() {
        }
        
        public CaseGetDocumentTypesRequest(bool StartersOnly) {
            this.StartersOnly = StartersOnly;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetDocumentTypesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetDocumentTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable CaseGetDocumentTypesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public CaseGetDocumentTypesResponse() {
        }
        
        public CaseGetDocumentTypesResponse(System.Data.DataTable CaseGetDocumentTypesResult, string LastError) {
            this.CaseGetDocumentTypesResult = CaseGetDocumentTypesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetInfo", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        public CaseGetInfoRequest() {
        }
        
        public CaseGetInfoRequest(string CaseID) {
            this.CaseID = CaseID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetInfoResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseGetInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public NameValue[] CaseInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CaseGetInfoResponse() {
        }
        
        public CaseGetInfoResponse(bool CaseGetInfoResult, NameValue[] CaseInfo, string LastError) {
            this.CaseGetInfoResult = CaseGetInfoResult;
            this.CaseInfo = CaseInfo;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetProcessList", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetProcessListRequest {
        
        public CaseGetProcessListRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetProcessListResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetProcessListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable CaseGetProcessListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public CaseGetProcessListResponse() {
        }
        
        public CaseGetProcessListResponse(System.Data.DataTable CaseGetProcessListResult, string LastError) {
            this.CaseGetProcessListResult = CaseGetProcessListResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetReferences", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetReferencesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        public CaseGetReferencesRequest() {
        }
        
        public CaseGetReferencesRequest(string CaseID) {
            this.CaseID = CaseID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetReferencesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetReferencesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable CaseGetReferencesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public CaseGetReferencesResponse() {
        }
        
        public CaseGetReferencesResponse(System.Data.DataTable CaseGetReferencesResult, string LastError) {
            this.CaseGetReferencesResult = CaseGetReferencesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetStepInfo", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetStepInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public int StepID;
        
        public CaseGetStepInfoRequest() {
        }
        
        public CaseGetStepInfoRequest(string CaseID, int StepID) {
            this.CaseID = CaseID;
            this.StepID = StepID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetStepInfoResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseGetStepInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseGetStepInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public NameValue[] StepInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CaseGetStepInfoResponse() {
        }
        
        public CaseGetStepInfoResponse(bool CaseGetStepInfoResult, NameValue[] StepInfo, string LastError) {
            this.CaseGetStepInfoResult = CaseGetStepInfoResult;
            this.StepInfo = StepInfo;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DelSenderAddr", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class DelSenderAddrRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string AfzAanRelID;
        
        public DelSenderAddrRequest() {
        }
        
        public DelSenderAddrRequest(string ObjectID, string AfzAanRelID) {
            this.ObjectID = ObjectID;
            this.AfzAanRelID = AfzAanRelID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DelSenderAddrResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class DelSenderAddrResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool DelSenderAddrResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public DelSenderAddrResponse() {
        }
        
        public DelSenderAddrResponse(bool DelSenderAddrResult, string LastError) {
            this.DelSenderAddrResult = DelSenderAddrResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteCopyHolder", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class DeleteCopyHolderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string RelationType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string RelationID;
        
        public DeleteCopyHolderRequest() {
        }
        
        public DeleteCopyHolderRequest(string ObjectID, string RelationType, string RelationID) {
            this.ObjectID = ObjectID;
            this.RelationType = RelationType;
            this.RelationID = RelationID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteCopyHolderResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class DeleteCopyHolderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool DeleteCopyHolderResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public DeleteCopyHolderResponse() {
        }
        
        public DeleteCopyHolderResponse(bool DeleteCopyHolderResult, string LastError) {
            this.DeleteCopyHolderResult = DeleteCopyHolderResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePermit", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class DeletePermitRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string UserID;
        
        public DeletePermitRequest() {
        }
        
        public DeletePermitRequest(string ObjectType, string ObjectID, string UserID) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.UserID = UserID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletePermitResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class DeletePermitResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool DeletePermitResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public DeletePermitResponse() {
        }
        
        public DeletePermitResponse(bool DeletePermitResult, string LastError) {
            this.DeletePermitResult = DeletePermitResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ElemenzGetDeletedObjects", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ElemenzGetDeletedObjectsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string DateFrom;
        
        public ElemenzGetDeletedObjectsRequest() {
        }
        
        public ElemenzGetDeletedObjectsRequest(string DateFrom) {
            this.DateFrom = DateFrom;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ElemenzGetDeletedObjectsResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ElemenzGetDeletedObjectsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable ElemenzGetDeletedObjectsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ElemenzGetDeletedObjectsResponse() {
        }
        
        public ElemenzGetDeletedObjectsResponse(System.Data.DataTable ElemenzGetDeletedObjectsResult, string LastError) {
            this.ElemenzGetDeletedObjectsResult = ElemenzGetDeletedObjectsResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ElemenzGetStructure", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ElemenzGetStructureRequest {
        
        public ElemenzGetStructureRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ElemenzGetStructureResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ElemenzGetStructureResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable ElemenzGetStructureResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ElemenzGetStructureResponse() {
        }
        
        public ElemenzGetStructureResponse(System.Data.DataTable ElemenzGetStructureResult, string LastError) {
            this.ElemenzGetStructureResult = ElemenzGetStructureResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateId", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GenerateIdRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public CMIS_IdType TypeId;
        
        public GenerateIdRequest() {
        }
        
        public GenerateIdRequest(CMIS_IdType TypeId) {
            this.TypeId = TypeId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateIdResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GenerateIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GenerateIdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string Id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GenerateIdResponse() {
        }
        
        public GenerateIdResponse(bool GenerateIdResult, string Id, string LastError) {
            this.GenerateIdResult = GenerateIdResult;
            this.Id = Id;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetContentChanges", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetContentChangesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public long RepositoryID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public long TokenID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public int MaxItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public bool IncludePropInfo;
        
        public GetContentChangesRequest() {
        }
        
        public GetContentChangesRequest(long RepositoryID, long TokenID, int MaxItems, bool IncludePropInfo) {
            this.RepositoryID = RepositoryID;
            this.TokenID = TokenID;
            this.MaxItems = MaxItems;
            this.IncludePropInfo = IncludePropInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetContentChangesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetContentChangesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetContentChangesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable ContentChangesTable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public bool HasMoreItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public long LatestChangeLogToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string LastError;
        
        public GetContentChangesResponse() {
        }
        
        public GetContentChangesResponse(bool GetContentChangesResult, System.Data.DataTable ContentChangesTable, bool HasMoreItems, long LatestChangeLogToken, string LastError) {
            this.GetContentChangesResult = GetContentChangesResult;
            this.ContentChangesTable = ContentChangesTable;
            this.HasMoreItems = HasMoreItems;
            this.LatestChangeLogToken = LatestChangeLogToken;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCopyHolderRelationTypes", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetCopyHolderRelationTypesRequest {
        
        public GetCopyHolderRelationTypesRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCopyHolderRelationTypesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetCopyHolderRelationTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetCopyHolderRelationTypesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetCopyHolderRelationTypesResponse() {
        }
        
        public GetCopyHolderRelationTypesResponse(System.Data.DataTable GetCopyHolderRelationTypesResult, string LastError) {
            this.GetCopyHolderRelationTypesResult = GetCopyHolderRelationTypesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCopyHolders", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetCopyHoldersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        public GetCopyHoldersRequest() {
        }
        
        public GetCopyHoldersRequest(string ObjectID) {
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCopyHoldersResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetCopyHoldersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetCopyHoldersResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetCopyHoldersResponse() {
        }
        
        public GetCopyHoldersResponse(System.Data.DataTable GetCopyHoldersResult, string LastError) {
            this.GetCopyHoldersResult = GetCopyHoldersResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSFileExtensions2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSFileExtensions2Request {
        
        public GetDSFileExtensions2Request() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSFileExtensions2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSFileExtensions2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetDSFileExtensions2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ExtensionPDF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ExtensionOCR;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string ExtensionTMB;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string ExtensionAnonymised;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string LastError;
        
        public GetDSFileExtensions2Response() {
        }
        
        public GetDSFileExtensions2Response(bool GetDSFileExtensions2Result, string ExtensionPDF, string ExtensionOCR, string ExtensionTMB, string ExtensionAnonymised, string LastError) {
            this.GetDSFileExtensions2Result = GetDSFileExtensions2Result;
            this.ExtensionPDF = ExtensionPDF;
            this.ExtensionOCR = ExtensionOCR;
            this.ExtensionTMB = ExtensionTMB;
            this.ExtensionAnonymised = ExtensionAnonymised;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSFileExtensions", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSFileExtensionsRequest {
        
        public GetDSFileExtensionsRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSFileExtensionsResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSFileExtensionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetDSFileExtensionsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ExtensionPDF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ExtensionOCR;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string ExtensionTMB;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string LastError;
        
        public GetDSFileExtensionsResponse() {
        }
        
        public GetDSFileExtensionsResponse(bool GetDSFileExtensionsResult, string ExtensionPDF, string ExtensionOCR, string ExtensionTMB, string LastError) {
            this.GetDSFileExtensionsResult = GetDSFileExtensionsResult;
            this.ExtensionPDF = ExtensionPDF;
            this.ExtensionOCR = ExtensionOCR;
            this.ExtensionTMB = ExtensionTMB;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPInfo", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string TemplateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string SubjectID;
        
        public GetDSPInfoRequest() {
        }
        
        public GetDSPInfoRequest(string TemplateID, string SubjectID) {
            this.TemplateID = TemplateID;
            this.SubjectID = SubjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPInfoResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetDSPInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string Description;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LastError;
        
        public GetDSPInfoResponse() {
        }
        
        public GetDSPInfoResponse(bool GetDSPInfoResult, string ID, string Description, string LastError) {
            this.GetDSPInfoResult = GetDSPInfoResult;
            this.ID = ID;
            this.Description = Description;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplateObjectInfo", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplateObjectInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string TemplateID;
        
        public GetDSPTemplateObjectInfoRequest() {
        }
        
        public GetDSPTemplateObjectInfoRequest(string TemplateID) {
            this.TemplateID = TemplateID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplateObjectInfoResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplateObjectInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetDSPTemplateObjectInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetDSPTemplateObjectInfoResponse() {
        }
        
        public GetDSPTemplateObjectInfoResponse(System.Data.DataTable GetDSPTemplateObjectInfoResult, string LastError) {
            this.GetDSPTemplateObjectInfoResult = GetDSPTemplateObjectInfoResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesForWPR2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesForWPR2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string WPRCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public bool IncludeExpired;
        
        public GetDSPTemplatesForWPR2Request() {
        }
        
        public GetDSPTemplatesForWPR2Request(string WPRCode, bool IncludeExpired) {
            this.WPRCode = WPRCode;
            this.IncludeExpired = IncludeExpired;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesForWPR2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesForWPR2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetDSPTemplatesForWPR2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetDSPTemplatesForWPR2Response() {
        }
        
        public GetDSPTemplatesForWPR2Response(System.Data.DataTable GetDSPTemplatesForWPR2Result, string LastError) {
            this.GetDSPTemplatesForWPR2Result = GetDSPTemplatesForWPR2Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesForWPR", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesForWPRRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string WPRCode;
        
        public GetDSPTemplatesForWPRRequest() {
        }
        
        public GetDSPTemplatesForWPRRequest(string WPRCode) {
            this.WPRCode = WPRCode;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesForWPRResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesForWPRResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetDSPTemplatesForWPRResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetDSPTemplatesForWPRResponse() {
        }
        
        public GetDSPTemplatesForWPRResponse(System.Data.DataTable GetDSPTemplatesForWPRResult, string LastError) {
            this.GetDSPTemplatesForWPRResult = GetDSPTemplatesForWPRResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesWithWord2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesWithWord2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string SearchWords;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public bool IncludeExpired;
        
        public GetDSPTemplatesWithWord2Request() {
        }
        
        public GetDSPTemplatesWithWord2Request(string SearchWords, bool IncludeExpired) {
            this.SearchWords = SearchWords;
            this.IncludeExpired = IncludeExpired;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesWithWord2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesWithWord2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetDSPTemplatesWithWord2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetDSPTemplatesWithWord2Response() {
        }
        
        public GetDSPTemplatesWithWord2Response(System.Data.DataTable GetDSPTemplatesWithWord2Result, string LastError) {
            this.GetDSPTemplatesWithWord2Result = GetDSPTemplatesWithWord2Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesWithWord", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesWithWordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string SearchWords;
        
        public GetDSPTemplatesWithWordRequest() {
        }
        
        public GetDSPTemplatesWithWordRequest(string SearchWords) {
            this.SearchWords = SearchWords;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDSPTemplatesWithWordResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetDSPTemplatesWithWordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetDSPTemplatesWithWordResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetDSPTemplatesWithWordResponse() {
        }
        
        public GetDSPTemplatesWithWordResponse(System.Data.DataTable GetDSPTemplatesWithWordResult, string LastError) {
            this.GetDSPTemplatesWithWordResult = GetDSPTemplatesWithWordResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployeeByEmail", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeeByEmailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string Email;
        
        public GetEmployeeByEmailRequest() {
        }
        
        public GetEmployeeByEmailRequest(string Email) {
            this.Email = Email;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployeeByEmailResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeeByEmailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetEmployeeByEmailResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public NameValue[] Employees;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetEmployeeByEmailResponse() {
        }
        
        public GetEmployeeByEmailResponse(bool GetEmployeeByEmailResult, NameValue[] Employees, string LastError) {
            this.GetEmployeeByEmailResult = GetEmployeeByEmailResult;
            this.Employees = Employees;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployeeInformation", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeeInformationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string EmployeeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string[] Fields;
        
        public GetEmployeeInformationRequest() {
        }
        
        public GetEmployeeInformationRequest(string EmployeeID, string[] Fields) {
            this.EmployeeID = EmployeeID;
            this.Fields = Fields;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployeeInformationResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeeInformationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetEmployeeInformationResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public NameValue[] EmployeeInformation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetEmployeeInformationResponse() {
        }
        
        public GetEmployeeInformationResponse(bool GetEmployeeInformationResult, NameValue[] EmployeeInformation, string LastError) {
            this.GetEmployeeInformationResult = GetEmployeeInformationResult;
            this.EmployeeInformation = EmployeeInformation;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployees", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public GetEmployees_Status Status;
        
        public GetEmployeesRequest() {
        }
        
        public GetEmployeesRequest(GetEmployees_Status Status) {
            this.Status = Status;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployeesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetEmployeesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetEmployeesResponse() {
        }
        
        public GetEmployeesResponse(System.Data.DataTable GetEmployeesResult, string LastError) {
            this.GetEmployeesResult = GetEmployeesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFavouriteContents", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFavouriteContentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NodeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public bool ReturnIDsOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public int MaxResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public TypeValue[] ResultItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string QueryLayoutId;
        
        public GetFavouriteContentsRequest() {
        }
        
        public GetFavouriteContentsRequest(string ObjectType, string NodeID, bool ReturnIDsOnly, int MaxResult, TypeValue[] ResultItems, string QueryLayoutId) {
            this.ObjectType = ObjectType;
            this.NodeID = NodeID;
            this.ReturnIDsOnly = ReturnIDsOnly;
            this.MaxResult = MaxResult;
            this.ResultItems = ResultItems;
            this.QueryLayoutId = QueryLayoutId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFavouriteContentsResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFavouriteContentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetFavouriteContentsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable FavouritesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetFavouriteContentsResponse() {
        }
        
        public GetFavouriteContentsResponse(bool GetFavouriteContentsResult, System.Data.DataTable FavouritesResult, string LastError) {
            this.GetFavouriteContentsResult = GetFavouriteContentsResult;
            this.FavouritesResult = FavouritesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFavourites", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFavouritesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public GetFavourites_type Type;
        
        public GetFavouritesRequest() {
        }
        
        public GetFavouritesRequest(GetFavourites_type Type) {
            this.Type = Type;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFavouritesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFavouritesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetFavouritesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable FavouritesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetFavouritesResponse() {
        }
        
        public GetFavouritesResponse(bool GetFavouritesResult, System.Data.DataTable FavouritesResult, string LastError) {
            this.GetFavouritesResult = GetFavouritesResult;
            this.FavouritesResult = FavouritesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileVersionList", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFileVersionListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        public GetFileVersionListRequest() {
        }
        
        public GetFileVersionListRequest(string ObjectType, string ObjectID) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileVersionListResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFileVersionListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetFileVersionListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetFileVersionListResponse() {
        }
        
        public GetFileVersionListResponse(System.Data.DataTable GetFileVersionListResult, string LastError) {
            this.GetFileVersionListResult = GetFileVersionListResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFullTextQueue", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFullTextQueueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public int BatchSize;
        
        public GetFullTextQueueRequest() {
        }
        
        public GetFullTextQueueRequest(int BatchSize) {
            this.BatchSize = BatchSize;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFullTextQueueResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFullTextQueueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetFullTextQueueResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetFullTextQueueResponse() {
        }
        
        public GetFullTextQueueResponse(System.Data.DataTable GetFullTextQueueResult, string LastError) {
            this.GetFullTextQueueResult = GetFullTextQueueResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetModules", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetModulesRequest {
        
        public GetModulesRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetModulesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetModulesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string GetModulesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetModulesResponse() {
        }
        
        public GetModulesResponse(string GetModulesResult, string LastError) {
            this.GetModulesResult = GetModulesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetODMADocName", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetODMADocNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string Version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string Extension;
        
        public GetODMADocNameRequest() {
        }
        
        public GetODMADocNameRequest(string ObjectType, string ObjectID, string Version, string Extension) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.Version = Version;
            this.Extension = Extension;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetODMADocNameResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetODMADocNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public byte[] GetODMADocNameResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetODMADocNameResponse() {
        }
        
        public GetODMADocNameResponse(byte[] GetODMADocNameResult, string LastError) {
            this.GetODMADocNameResult = GetODMADocNameResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectConfidentialities", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectConfidentialitiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        public GetObjectConfidentialitiesRequest() {
        }
        
        public GetObjectConfidentialitiesRequest(string ObjectType, string ObjectID) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectConfidentialitiesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectConfidentialitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetObjectConfidentialitiesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public NameValue[] Confidentialities;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetObjectConfidentialitiesResponse() {
        }
        
        public GetObjectConfidentialitiesResponse(bool GetObjectConfidentialitiesResult, NameValue[] Confidentialities, string LastError) {
            this.GetObjectConfidentialitiesResult = GetObjectConfidentialitiesResult;
            this.Confidentialities = Confidentialities;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectGuid", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectGuidRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        public GetObjectGuidRequest() {
        }
        
        public GetObjectGuidRequest(string ObjectType, string ObjectID) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectGuidResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectGuidResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string GetObjectGuidResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetObjectGuidResponse() {
        }
        
        public GetObjectGuidResponse(string GetObjectGuidResult, string LastError) {
            this.GetObjectGuidResult = GetObjectGuidResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectMemo", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectMemoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        public GetObjectMemoRequest() {
        }
        
        public GetObjectMemoRequest(string ObjectType, string ObjectID) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectMemoResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectMemoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetObjectMemoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string MemoText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public bool SecureMemo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LastError;
        
        public GetObjectMemoResponse() {
        }
        
        public GetObjectMemoResponse(bool GetObjectMemoResult, string MemoText, bool SecureMemo, string LastError) {
            this.GetObjectMemoResult = GetObjectMemoResult;
            this.MemoText = MemoText;
            this.SecureMemo = SecureMemo;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetParamValue", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetParamValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ParamId;
        
        public GetParamValueRequest() {
        }
        
        public GetParamValueRequest(string ParamId) {
            this.ParamId = ParamId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetParamValueResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetParamValueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetParamValueResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ParamValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetParamValueResponse() {
        }
        
        public GetParamValueResponse(bool GetParamValueResult, string ParamValue, string LastError) {
            this.GetParamValueResult = GetParamValueResult;
            this.ParamValue = ParamValue;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPersonsInOrganisation", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetPersonsInOrganisationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        public GetPersonsInOrganisationRequest() {
        }
        
        public GetPersonsInOrganisationRequest(string ObjectID) {
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPersonsInOrganisationResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetPersonsInOrganisationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetPersonsInOrganisationResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetPersonsInOrganisationResponse() {
        }
        
        public GetPersonsInOrganisationResponse(System.Data.DataTable GetPersonsInOrganisationResult, string LastError) {
            this.GetPersonsInOrganisationResult = GetPersonsInOrganisationResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReferences", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetReferencesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        public GetReferencesRequest() {
        }
        
        public GetReferencesRequest(string ObjectType) {
            this.ObjectType = ObjectType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReferencesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetReferencesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetReferencesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable ReferenceTable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetReferencesResponse() {
        }
        
        public GetReferencesResponse(bool GetReferencesResult, System.Data.DataTable ReferenceTable, string LastError) {
            this.GetReferencesResult = GetReferencesResult;
            this.ReferenceTable = ReferenceTable;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRepositories", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetRepositoriesRequest {
        
        public GetRepositoriesRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRepositoriesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetRepositoriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetRepositoriesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable RepositoriesTable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetRepositoriesResponse() {
        }
        
        public GetRepositoriesResponse(bool GetRepositoriesResult, System.Data.DataTable RepositoriesTable, string LastError) {
            this.GetRepositoriesResult = GetRepositoriesResult;
            this.RepositoriesTable = RepositoriesTable;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRepositoryInfo", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetRepositoryInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public long RepositoryID;
        
        public GetRepositoryInfoRequest() {
        }
        
        public GetRepositoryInfoRequest(long RepositoryID) {
            this.RepositoryID = RepositoryID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRepositoryInfoResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetRepositoryInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetRepositoryInfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable RepositoryInfoTable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public GetRepositoryInfoResponse() {
        }
        
        public GetRepositoryInfoResponse(bool GetRepositoryInfoResult, System.Data.DataTable RepositoryInfoTable, string LastError) {
            this.GetRepositoryInfoResult = GetRepositoryInfoResult;
            this.RepositoryInfoTable = RepositoryInfoTable;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSOLRXML", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetSOLRXMLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        public GetSOLRXMLRequest() {
        }
        
        public GetSOLRXMLRequest(string ObjectType, string ObjectID) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSOLRXMLResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetSOLRXMLResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string GetSOLRXMLResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetSOLRXMLResponse() {
        }
        
        public GetSOLRXMLResponse(string GetSOLRXMLResult, string LastError) {
            this.GetSOLRXMLResult = GetSOLRXMLResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSignature", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetSignatureRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string EmployeeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public GetSignature_type SigType;
        
        public GetSignatureRequest() {
        }
        
        public GetSignatureRequest(string EmployeeID, GetSignature_type SigType) {
            this.EmployeeID = EmployeeID;
            this.SigType = SigType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSignatureResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetSignatureResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetSignatureResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public byte[] Signature;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string Extension;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LastError;
        
        public GetSignatureResponse() {
        }
        
        public GetSignatureResponse(bool GetSignatureResult, byte[] Signature, string Extension, string LastError) {
            this.GetSignatureResult = GetSignatureResult;
            this.Signature = Signature;
            this.Extension = Extension;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableContent", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetTableContentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string TableName;
        
        public GetTableContentRequest() {
        }
        
        public GetTableContentRequest(string TableName) {
            this.TableName = TableName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTableContentResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetTableContentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetTableContentResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetTableContentResponse() {
        }
        
        public GetTableContentResponse(System.Data.DataTable GetTableContentResult, string LastError) {
            this.GetTableContentResult = GetTableContentResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWPRList", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetWPRListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool isPersonal;
        
        public GetWPRListRequest() {
        }
        
        public GetWPRListRequest(bool isPersonal) {
            this.isPersonal = isPersonal;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWPRListResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetWPRListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetWPRListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetWPRListResponse() {
        }
        
        public GetWPRListResponse(System.Data.DataTable GetWPRListResult, string LastError) {
            this.GetWPRListResult = GetWPRListResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MergePerson2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class MergePerson2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID2;
        
        public MergePerson2Request() {
        }
        
        public MergePerson2Request(string ObjectID1, string ObjectID2) {
            this.ObjectID1 = ObjectID1;
            this.ObjectID2 = ObjectID2;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MergePerson2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class MergePerson2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool MergePerson2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public MergePerson2Response() {
        }
        
        public MergePerson2Response(bool MergePerson2Result, string LastError) {
            this.MergePerson2Result = MergePerson2Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MergePerson", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class MergePersonRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string PersData1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string PersData2;
        
        public MergePersonRequest() {
        }
        
        public MergePersonRequest(string PersData1, string PersData2) {
            this.PersData1 = PersData1;
            this.PersData2 = PersData2;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MergePersonResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class MergePersonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool MergePersonResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public MergePersonResponse() {
        }
        
        public MergePersonResponse(bool MergePersonResult, string LastError) {
            this.MergePersonResult = MergePersonResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModConfidentialities", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModConfidentialitiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public ModConfidentialities_Action Action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string[] Confidentialities;
        
        public ModConfidentialitiesRequest() {
        }
        
        public ModConfidentialitiesRequest(ModConfidentialities_Action Action, string ObjectType, string ObjectID, string[] Confidentialities) {
            this.Action = Action;
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.Confidentialities = Confidentialities;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModConfidentialitiesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModConfidentialitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ModConfidentialitiesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ModConfidentialitiesResponse() {
        }
        
        public ModConfidentialitiesResponse(bool ModConfidentialitiesResult, string LastError) {
            this.ModConfidentialitiesResult = ModConfidentialitiesResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModCopyHolder", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModCopyHolderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string RelationType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string RelationID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public bool MarkAsRead;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public bool SendEmail;
        
        public ModCopyHolderRequest() {
        }
        
        public ModCopyHolderRequest(string ObjectID, string RelationType, string RelationID, bool MarkAsRead, bool SendEmail) {
            this.ObjectID = ObjectID;
            this.RelationType = RelationType;
            this.RelationID = RelationID;
            this.MarkAsRead = MarkAsRead;
            this.SendEmail = SendEmail;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModCopyHolderResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModCopyHolderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ModCopyHolderResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ModCopyHolderResponse() {
        }
        
        public ModCopyHolderResponse(bool ModCopyHolderResult, string LastError) {
            this.ModCopyHolderResult = ModCopyHolderResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModRECity", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModRECityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string OldCity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewCity;
        
        public ModRECityRequest() {
        }
        
        public ModRECityRequest(string OldCity, string NewCity) {
            this.OldCity = OldCity;
            this.NewCity = NewCity;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModRECityResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModRECityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ModRECityResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ModRECityResponse() {
        }
        
        public ModRECityResponse(bool ModRECityResult, string LastError) {
            this.ModRECityResult = ModRECityResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModREStreet", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModREStreetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string OldStreet;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string NewStreet;
        
        public ModREStreetRequest() {
        }
        
        public ModREStreetRequest(string City, string OldStreet, string NewStreet) {
            this.City = City;
            this.OldStreet = OldStreet;
            this.NewStreet = NewStreet;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModREStreetResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModREStreetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ModREStreetResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ModREStreetResponse() {
        }
        
        public ModREStreetResponse(bool ModREStreetResult, string LastError) {
            this.ModREStreetResult = ModREStreetResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetObjectMemo", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class SetObjectMemoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string MemoText;
        
        public SetObjectMemoRequest() {
        }
        
        public SetObjectMemoRequest(string ObjectType, string ObjectID, string MemoText) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.MemoText = MemoText;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetObjectMemoResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class SetObjectMemoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool SetObjectMemoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public SetObjectMemoResponse() {
        }
        
        public SetObjectMemoResponse(bool SetObjectMemoResult, string LastError) {
            this.SetObjectMemoResult = SetObjectMemoResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetWhoStufAddress", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class SetWhoStufAddressRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public Who_AddressType AddressType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] FieldValues;
        
        public SetWhoStufAddressRequest() {
        }
        
        public SetWhoStufAddressRequest(string ObjectType, string ObjectID, Who_AddressType AddressType, NameValue[] FieldValues) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.AddressType = AddressType;
            this.FieldValues = FieldValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VarTabGet", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class VarTabGetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string TableID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public int ScreenID;
        
        public VarTabGetRequest() {
        }
        
        public VarTabGetRequest(string ObjectType, string ObjectID, string TableID, int ScreenID) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.TableID = TableID;
            this.ScreenID = ScreenID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VarTabGetResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class VarTabGetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool VarTabGetResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public int NumLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public byte[] XMLTable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LockStamp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string LastError;
        
        public VarTabGetResponse() {
        }
        
        public VarTabGetResponse(bool VarTabGetResult, int NumLines, byte[] XMLTable, string LockStamp, string LastError) {
            this.VarTabGetResult = VarTabGetResult;
            this.NumLines = NumLines;
            this.XMLTable = XMLTable;
            this.LockStamp = LockStamp;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VarTabSet", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class VarTabSetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public byte[] XMLTable;
        
        public VarTabSetRequest() {
        }
        
        public VarTabSetRequest(byte[] XMLTable) {
            this.XMLTable = XMLTable;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VarTabSetResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class VarTabSetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool VarTabSetResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LineID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ColumnID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LastError;
        
        public VarTabSetResponse() {
        }
        
        public VarTabSetResponse(bool VarTabSetResult, string LineID, string ColumnID, string LastError) {
            this.VarTabSetResult = VarTabSetResult;
            this.LineID = LineID;
            this.ColumnID = ColumnID;
            this.LastError = LastError;
        }
    }
}
