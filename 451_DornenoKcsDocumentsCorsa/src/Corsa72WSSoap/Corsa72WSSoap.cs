namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetWhoStufAddressResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class SetWhoStufAddressResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool SetWhoStufAddressResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public SetWhoStufAddressResponse() {
        }
        
        public SetWhoStufAddressResponse(bool SetWhoStufAddressResult, string LastError) {
            this.SetWhoStufAddressResult = SetWhoStufAddressResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MergeOrganisation", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class MergeOrganisationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID2;
        
        public MergeOrganisationRequest() {
        }
        
        public MergeOrganisationRequest(string ObjectID1, string ObjectID2) {
            this.ObjectID1 = ObjectID1;
            this.ObjectID2 = ObjectID2;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MergeOrganisationResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class MergeOrganisationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool MergeOrganisationResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public MergeOrganisationResponse() {
        }
        
        public MergeOrganisationResponse(bool MergeOrganisationResult, string LastError) {
            this.MergeOrganisationResult = MergeOrganisationResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessStufDCRResult", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ProcessStufDCRResultRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string JobID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string JobStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string JobMessage;
        
        public ProcessStufDCRResultRequest() {
        }
        
        public ProcessStufDCRResultRequest(string ObjectID, string JobID, NameValue[] FieldValues, string JobStatus, string JobMessage) {
            this.ObjectID = ObjectID;
            this.JobID = JobID;
            this.FieldValues = FieldValues;
            this.JobStatus = JobStatus;
            this.JobMessage = JobMessage;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessStufDCRResultResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ProcessStufDCRResultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ProcessStufDCRResultResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ProcessStufDCRResultResponse() {
        }
        
        public ProcessStufDCRResultResponse(bool ProcessStufDCRResultResult, string LastError) {
            this.ProcessStufDCRResultResult = ProcessStufDCRResultResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaAgendaItem", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaAgendaItemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public bool CheckValues;
        
        public CreateMetaAgendaItemRequest() {
        }
        
        public CreateMetaAgendaItemRequest(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.CheckValues = CheckValues;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaAgendaItemResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaAgendaItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaAgendaItemResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaAgendaItemResponse() {
        }
        
        public CreateMetaAgendaItemResponse(bool CreateMetaAgendaItemResult, string NewObjectID, string LastError) {
            this.CreateMetaAgendaItemResult = CreateMetaAgendaItemResult;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Connect", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ConnectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ApplicationID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ConnectionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public bool EncodedPass;
        
        public ConnectRequest() {
        }
        
        public ConnectRequest(string ApplicationID, string ConnectionID, string UserName, string Password, bool EncodedPass) {
            this.ApplicationID = ApplicationID;
            this.ConnectionID = ConnectionID;
            this.UserName = UserName;
            this.Password = Password;
            this.EncodedPass = EncodedPass;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConnectResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ConnectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ConnectResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ConnectResponse() {
        }
        
        public ConnectResponse(bool ConnectResult, string LastError) {
            this.ConnectResult = ConnectResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConnectAs", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ConnectAsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ApplicationID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ConnectionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public bool EncodedPass;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string LoginAsUser;
        
        public ConnectAsRequest() {
        }
        
        public ConnectAsRequest(string ApplicationID, string ConnectionID, string UserName, string Password, bool EncodedPass, string LoginAsUser) {
            this.ApplicationID = ApplicationID;
            this.ConnectionID = ConnectionID;
            this.UserName = UserName;
            this.Password = Password;
            this.EncodedPass = EncodedPass;
            this.LoginAsUser = LoginAsUser;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConnectAsResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ConnectAsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ConnectAsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ConnectAsResponse() {
        }
        
        public ConnectAsResponse(bool ConnectAsResult, string LastError) {
            this.ConnectAsResult = ConnectAsResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModPassword", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string NewPassword;
        
        public ModPasswordRequest() {
        }
        
        public ModPasswordRequest(string NewPassword) {
            this.NewPassword = NewPassword;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModPasswordResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ModPasswordResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ModPasswordResponse() {
        }
        
        public ModPasswordResponse(bool ModPasswordResult, string LastError) {
            this.ModPasswordResult = ModPasswordResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfidentialities", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetConfidentialitiesRequest {
        
        public GetConfidentialitiesRequest() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfidentialitiesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetConfidentialitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public IdDescription[] GetConfidentialitiesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetConfidentialitiesResponse() {
        }
        
        public GetConfidentialitiesResponse(IdDescription[] GetConfidentialitiesResult, string LastError) {
            this.GetConfidentialitiesResult = GetConfidentialitiesResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectKinds", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectKindsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public bool RegistrationOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public bool DSSupportOnly;
        
        public GetObjectKindsRequest() {
        }
        
        public GetObjectKindsRequest(string ObjectType, bool RegistrationOnly, bool DSSupportOnly) {
            this.ObjectType = ObjectType;
            this.RegistrationOnly = RegistrationOnly;
            this.DSSupportOnly = DSSupportOnly;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectKindsResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectKindsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public IdDescription[] GetObjectKindsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetObjectKindsResponse() {
        }
        
        public GetObjectKindsResponse(IdDescription[] GetObjectKindsResult, string LastError) {
            this.GetObjectKindsResult = GetObjectKindsResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectToObjectRelation", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectToObjectRelationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ObjectType2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string ObjectID2;
        
        public GetObjectToObjectRelationRequest() {
        }
        
        public GetObjectToObjectRelationRequest(string ObjectType1, string ObjectID1, string ObjectType2, string ObjectID2) {
            this.ObjectType1 = ObjectType1;
            this.ObjectID1 = ObjectID1;
            this.ObjectType2 = ObjectType2;
            this.ObjectID2 = ObjectID2;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectToObjectRelationResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectToObjectRelationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public IdDescription[] GetObjectToObjectRelationResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetObjectToObjectRelationResponse() {
        }
        
        public GetObjectToObjectRelationResponse(IdDescription[] GetObjectToObjectRelationResult, string LastError) {
            this.GetObjectToObjectRelationResult = GetObjectToObjectRelationResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocument", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DuplicateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string DSPTemplateID;
        
        public CreateMetaDocumentRequest() {
        }
        
        public CreateMetaDocumentRequest(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.DuplicateID = DuplicateID;
            this.DSPTemplateID = DSPTemplateID;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocumentResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaDocumentResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaDocumentResponse() {
        }
        
        public CreateMetaDocumentResponse(bool CreateMetaDocumentResult, string NewObjectID, string LastError) {
            this.CreateMetaDocumentResult = CreateMetaDocumentResult;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocument2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaDocument2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DuplicateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string DSPTemplateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string WhoObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string WhoSearchValue;
        
        public CreateMetaDocument2Request() {
        }
        
        public CreateMetaDocument2Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID, string WhoObjectType, string WhoSearchValue) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.DuplicateID = DuplicateID;
            this.DSPTemplateID = DSPTemplateID;
            this.WhoObjectType = WhoObjectType;
            this.WhoSearchValue = WhoSearchValue;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocument2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaDocument2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaDocument2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaDocument2Response() {
        }
        
        public CreateMetaDocument2Response(bool CreateMetaDocument2Result, string NewObjectID, string LastError) {
            this.CreateMetaDocument2Result = CreateMetaDocument2Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocument3", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaDocument3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DuplicateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string DSPTemplateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string WhoObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string WhoSearchValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public NameValue[] WhoFieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public NameValue[] WhoReferenceValues;
        
        public CreateMetaDocument3Request() {
        }
        
        public CreateMetaDocument3Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.DuplicateID = DuplicateID;
            this.DSPTemplateID = DSPTemplateID;
            this.WhoObjectType = WhoObjectType;
            this.WhoSearchValue = WhoSearchValue;
            this.WhoFieldValues = WhoFieldValues;
            this.WhoReferenceValues = WhoReferenceValues;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocument3Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaDocument3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaDocument3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaDocument3Response() {
        }
        
        public CreateMetaDocument3Response(bool CreateMetaDocument3Result, string NewObjectID, string LastError) {
            this.CreateMetaDocument3Result = CreateMetaDocument3Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocument4", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaDocument4Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DuplicateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string DSPTemplateID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string WhoObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string WhoSearchValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public NameValue[] WhoFieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public NameValue[] WhoReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=10)]
        public bool CheckValues;
        
        public CreateMetaDocument4Request() {
        }
        
        public CreateMetaDocument4Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues, bool CheckValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.DuplicateID = DuplicateID;
            this.DSPTemplateID = DSPTemplateID;
            this.WhoObjectType = WhoObjectType;
            this.WhoSearchValue = WhoSearchValue;
            this.WhoFieldValues = WhoFieldValues;
            this.WhoReferenceValues = WhoReferenceValues;
            this.CheckValues = CheckValues;
        }
    }
}
