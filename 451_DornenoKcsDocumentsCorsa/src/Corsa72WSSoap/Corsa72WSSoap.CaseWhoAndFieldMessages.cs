namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    using System.Data;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseAdhocAction", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseAdhocActionRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public Corsa72WSSoap.CaseAdhocType action;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string CaseID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public int iStepIdFrom;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public int iStepIdTo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public int iTaskIdTo;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string sMemo;
        
        /// <remarks/>
        public CaseAdhocActionRequest() {
        }
        
        public CaseAdhocActionRequest(Corsa72WSSoap.CaseAdhocType action, string CaseID, int iStepIdFrom, int iStepIdTo, int iTaskIdTo, string sMemo) {
            this.action = action;
            this.CaseID = CaseID;
            this.iStepIdFrom = iStepIdFrom;
            this.iStepIdTo = iStepIdTo;
            this.iTaskIdTo = iTaskIdTo;
            this.sMemo = sMemo;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseAdhocActionResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseAdhocActionResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseAdhocActionResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        /// <remarks/>
        public CaseAdhocActionResponse() {
        }
        
        public CaseAdhocActionResponse(bool CaseAdhocActionResult, string LastError) {
            this.CaseAdhocActionResult = CaseAdhocActionResult;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseChangeDocCustomer", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseChangeDocCustomerRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string DocumentId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string RelSoortId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string CaseCustomerType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string CaseCustomerId;
        
        /// <remarks/>
        public CaseChangeDocCustomerRequest() {
        }
        
        public CaseChangeDocCustomerRequest(string DocumentId, string RelSoortId, string CaseCustomerType, string CaseCustomerId) {
            this.DocumentId = DocumentId;
            this.RelSoortId = RelSoortId;
            this.CaseCustomerType = CaseCustomerType;
            this.CaseCustomerId = CaseCustomerId;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseChangeDocCustomerResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseChangeDocCustomerResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseChangeDocCustomerResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        /// <remarks/>
        public CaseChangeDocCustomerResponse() {
        }
        
        public CaseChangeDocCustomerResponse(bool CaseChangeDocCustomerResult, string LastError) {
            this.CaseChangeDocCustomerResult = CaseChangeDocCustomerResult;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseWFVFlowCase", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseWFVFlowCaseRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        /// <remarks/>
        public CaseWFVFlowCaseRequest() {
        }
        
        public CaseWFVFlowCaseRequest(string CaseID) {
            this.CaseID = CaseID;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseWFVFlowCaseResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseWFVFlowCaseResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseWFVFlowCaseResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable DtttDefPrcd;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public System.Data.DataTable DtttDefTask;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public System.Data.DataTable DtttDefTaskVolg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public System.Data.DataTable DtttDefTaskVolgPunt;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public System.Data.DataTable DtttFlowPrcd;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public System.Data.DataTable DtttFlowTask;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public System.Data.DataTable DtttFlowMenu;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public string LastError;
        
        /// <remarks/>
        public CaseWFVFlowCaseResponse() {
        }
        
        public CaseWFVFlowCaseResponse(bool CaseWFVFlowCaseResult, System.Data.DataTable DtttDefPrcd, System.Data.DataTable DtttDefTask, System.Data.DataTable DtttDefTaskVolg, System.Data.DataTable DtttDefTaskVolgPunt, System.Data.DataTable DtttFlowPrcd, System.Data.DataTable DtttFlowTask, System.Data.DataTable DtttFlowMenu, string LastError) {
            this.CaseWFVFlowCaseResult = CaseWFVFlowCaseResult;
            this.DtttDefPrcd = DtttDefPrcd;
            this.DtttDefTask = DtttDefTask;
            this.DtttDefTaskVolg = DtttDefTaskVolg;
            this.DtttDefTaskVolgPunt = DtttDefTaskVolgPunt;
            this.DtttFlowPrcd = DtttFlowPrcd;
            this.DtttFlowTask = DtttFlowTask;
            this.DtttFlowMenu = DtttFlowMenu;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseWFVFlowPrcd", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseWFVFlowPrcdRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string PrcdId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string PrcdVersion;
        
        /// <remarks/>
        public CaseWFVFlowPrcdRequest() {
        }
        
        public CaseWFVFlowPrcdRequest(string PrcdId, string PrcdVersion) {
            this.PrcdId = PrcdId;
            this.PrcdVersion = PrcdVersion;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseWFVFlowPrcdResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseWFVFlowPrcdResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseWFVFlowPrcdResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable DtttDefPrcd;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public System.Data.DataTable DtttDefTask;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public System.Data.DataTable DtttDefTaskVolg;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public System.Data.DataTable DtttDefTaskVolgPunt;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string LastError;
        
        /// <remarks/>
        public CaseWFVFlowPrcdResponse() {
        }
        
        public CaseWFVFlowPrcdResponse(bool CaseWFVFlowPrcdResult, System.Data.DataTable DtttDefPrcd, System.Data.DataTable DtttDefTask, System.Data.DataTable DtttDefTaskVolg, System.Data.DataTable DtttDefTaskVolgPunt, string LastError) {
            this.CaseWFVFlowPrcdResult = CaseWFVFlowPrcdResult;
            this.DtttDefPrcd = DtttDefPrcd;
            this.DtttDefTask = DtttDefTask;
            this.DtttDefTaskVolg = DtttDefTaskVolg;
            this.DtttDefTaskVolgPunt = DtttDefTaskVolgPunt;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseEvaluate", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseEvaluateRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        /// <remarks/>
        public CaseEvaluateRequest() {
        }
        
        public CaseEvaluateRequest(string CaseID) {
            this.CaseID = CaseID;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseEvaluateResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CaseEvaluateResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseEvaluateResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        /// <remarks/>
        public CaseEvaluateResponse() {
        }
        
        public CaseEvaluateResponse(bool CaseEvaluateResult, string LastError) {
            this.CaseEvaluateResult = CaseEvaluateResult;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReferenceValues", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetReferenceValuesRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ReferenceId;
        
        /// <remarks/>
        public GetReferenceValuesRequest() {
        }
        
        public GetReferenceValuesRequest(string ReferenceId) {
            this.ReferenceId = ReferenceId;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReferenceValuesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetReferenceValuesResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetReferenceValuesResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public System.Data.DataTable ReferenceValueTable;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        /// <remarks/>
        public GetReferenceValuesResponse() {
        }
        
        public GetReferenceValuesResponse(bool GetReferenceValuesResult, System.Data.DataTable ReferenceValueTable, string LastError) {
            this.GetReferenceValuesResult = GetReferenceValuesResult;
            this.ReferenceValueTable = ReferenceValueTable;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeObjectKind", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ChangeObjectKindRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string NewObjectKindID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public Corsa72WSSoap.NameValue[] Options;
        
        /// <remarks/>
        public ChangeObjectKindRequest() {
        }
        
        public ChangeObjectKindRequest(string ObjectType, string ObjectID, string NewObjectKindID, Corsa72WSSoap.NameValue[] Options) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.NewObjectKindID = NewObjectKindID;
            this.Options = Options;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeObjectKindResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ChangeObjectKindResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ChangeObjectKindResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        /// <remarks/>
        public ChangeObjectKindResponse() {
        }
        
        public ChangeObjectKindResponse(bool ChangeObjectKindResult, string NewObjectID, string LastError) {
            this.ChangeObjectKindResult = ChangeObjectKindResult;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerifyConfidentialities", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class VerifyConfidentialitiesRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string[] ObjectIdList;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public Corsa72WSSoap.ConfVerifyMode VerifyMode;
        
        /// <remarks/>
        public VerifyConfidentialitiesRequest() {
        }
        
        public VerifyConfidentialitiesRequest(string ObjectType, string[] ObjectIdList, Corsa72WSSoap.ConfVerifyMode VerifyMode) {
            this.ObjectType = ObjectType;
            this.ObjectIdList = ObjectIdList;
            this.VerifyMode = VerifyMode;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerifyConfidentialitiesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class VerifyConfidentialitiesResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool VerifyConfidentialitiesResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string[] FilteredObjectIdList;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        /// <remarks/>
        public VerifyConfidentialitiesResponse() {
        }
        
        public VerifyConfidentialitiesResponse(bool VerifyConfidentialitiesResult, string[] FilteredObjectIdList, string LastError) {
            this.VerifyConfidentialitiesResult = VerifyConfidentialitiesResult;
            this.FilteredObjectIdList = FilteredObjectIdList;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetReferences", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class SetReferencesRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public Corsa72WSSoap.SetReference_Action Action;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ObjectID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public Corsa72WSSoap.NameValue[] ReferenceValues;
        
        /// <remarks/>
        public SetReferencesRequest() {
        }
        
        public SetReferencesRequest(Corsa72WSSoap.SetReference_Action Action, string ObjectType, string ObjectID, Corsa72WSSoap.NameValue[] ReferenceValues) {
            this.Action = Action;
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.ReferenceValues = ReferenceValues;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetReferencesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class SetReferencesResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool SetReferencesResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public Corsa72WSSoap.TypeValue[] ObjectList;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        /// <remarks/>
        public SetReferencesResponse() {
        }
        
        public SetReferencesResponse(bool SetReferencesResult, Corsa72WSSoap.TypeValue[] ObjectList, string LastError) {
            this.SetReferencesResult = SetReferencesResult;
            this.ObjectList = ObjectList;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWhoData", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetWhoDataRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public Corsa72WSSoap.Who_AddressType AddressType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string DataSetCode;
        
        /// <remarks/>
        public GetWhoDataRequest() {
        }
        
        public GetWhoDataRequest(string ObjectType, string ObjectID, Corsa72WSSoap.Who_AddressType AddressType, string DataSetCode) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.AddressType = AddressType;
            this.DataSetCode = DataSetCode;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWhoDataResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetWhoDataResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetWhoDataResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public Corsa72WSSoap.NameValue[] WhoData;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        /// <remarks/>
        public GetWhoDataResponse() {
        }
        
        public GetWhoDataResponse(bool GetWhoDataResult, Corsa72WSSoap.NameValue[] WhoData, string LastError) {
            this.GetWhoDataResult = GetWhoDataResult;
            this.WhoData = WhoData;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WhoRemoval", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class WhoRemovalRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public Corsa72WSSoap.Who_AddressType AddressType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string DateBegin;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DateEnd;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string Country;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string PostalCode;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string HouseNr;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public string HouseNrAddition;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public string City;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=10)]
        public string Street;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=11)]
        public string District;
        
        /// <remarks/>
        public WhoRemovalRequest() {
        }
        
        public WhoRemovalRequest(string ObjectType, string ObjectID, Corsa72WSSoap.Who_AddressType AddressType, string DateBegin, string DateEnd, string Country, string PostalCode, string HouseNr, string HouseNrAddition, string City, string Street, string District) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.AddressType = AddressType;
            this.DateBegin = DateBegin;
            this.DateEnd = DateEnd;
            this.Country = Country;
            this.PostalCode = PostalCode;
            this.HouseNr = HouseNr;
            this.HouseNrAddition = HouseNrAddition;
            this.City = City;
            this.Street = Street;
            this.District = District;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WhoRemovalResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class WhoRemovalResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool WhoRemovalResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        /// <remarks/>
        public WhoRemovalResponse() {
        }
        
        public WhoRemovalResponse(bool WhoRemovalResult, string LastError) {
            this.WhoRemovalResult = WhoRemovalResult;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFieldValues", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFieldValuesRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string[] Fields;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string[] References;
        
        /// <remarks/>
        public GetFieldValuesRequest() {
        }
        
        public GetFieldValuesRequest(string ObjectType, string ObjectID, string[] Fields, string[] References) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.Fields = Fields;
            this.References = References;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFieldValuesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFieldValuesResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetFieldValuesResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public Corsa72WSSoap.NameValue[] Values;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        /// <remarks/>
        public GetFieldValuesResponse() {
        }
        
        public GetFieldValuesResponse(bool GetFieldValuesResult, Corsa72WSSoap.NameValue[] Values, string LastError) {
            this.GetFieldValuesResult = GetFieldValuesResult;
            this.Values = Values;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployeeId", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeeIdRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string UserId;
        
        /// <remarks/>
        public GetEmployeeIdRequest() {
        }
        
        public GetEmployeeIdRequest(string UserId) {
            this.UserId = UserId;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEmployeeIdResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetEmployeeIdResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool GetEmployeeIdResult;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string EmployeeId;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        /// <remarks/>
        public GetEmployeeIdResponse() {
        }
        
        public GetEmployeeIdResponse(bool GetEmployeeIdResult, string EmployeeId, string LastError) {
            this.GetEmployeeIdResult = GetEmployeeIdResult;
            this.EmployeeId = EmployeeId;
            this.LastError = LastError;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFields", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetFieldsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public Corsa72WSSoap.GetFields_Type gfType;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectType;
        
        /// <remarks/>
        public GetFieldsRequest() {
        }
        
        public GetFieldsRequest(Corsa72WSSoap.GetFields_Type gfType, string ObjectType) {
            this.gfType = gfType;
            this.ObjectType = ObjectType;
        }
    }
}
