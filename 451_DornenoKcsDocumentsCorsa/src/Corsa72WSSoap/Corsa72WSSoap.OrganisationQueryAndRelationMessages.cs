namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaOrganisation", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaOrganisationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        public CreateMetaOrganisationRequest() {
        }
        
        public CreateMetaOrganisationRequest(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaOrganisationResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaOrganisationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaOrganisationResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaOrganisationResponse() {
        }
        
        public CreateMetaOrganisationResponse(bool CreateMetaOrganisationResult, string NewObjectID, string LastError) {
            this.CreateMetaOrganisationResult = CreateMetaOrganisationResult;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaOrganisation2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaOrganisation2Request {
        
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
        
        public CreateMetaOrganisation2Request() {
        }
        
        public CreateMetaOrganisation2Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.CheckValues = CheckValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaOrganisation2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaOrganisation2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaOrganisation2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaOrganisation2Response() {
        }
        
        public CreateMetaOrganisation2Response(bool CreateMetaOrganisation2Result, string NewObjectID, string LastError) {
            this.CreateMetaOrganisation2Result = CreateMetaOrganisation2Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaRealEstate", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaRealEstateRequest {
        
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
        
        public CreateMetaRealEstateRequest() {
        }
        
        public CreateMetaRealEstateRequest(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.CheckValues = CheckValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaRealEstateResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateMetaRealEstateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaRealEstateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaRealEstateResponse() {
        }
        
        public CreateMetaRealEstateResponse(bool CreateMetaRealEstateResult, string NewObjectID, string LastError) {
            this.CreateMetaRealEstateResult = CreateMetaRealEstateResult;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryExecute", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class QueryExecuteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public QueryItem[] QueryItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public bool SkipEmptyConditions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public bool SearchByQueryOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public bool SearchSubFolders;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public bool SearchRelated;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public bool SearchRecursive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public bool ReturnIDsOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public int MaxResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public TypeValue[] ResultItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=10)]
        public string QueryLayoutId;
        
        public QueryExecuteRequest() {
        }
        
        public QueryExecuteRequest(string ObjectType, QueryItem[] QueryItems, bool SkipEmptyConditions, bool SearchByQueryOrder, bool SearchSubFolders, bool SearchRelated, bool SearchRecursive, bool ReturnIDsOnly, int MaxResult, TypeValue[] ResultItems, string QueryLayoutId) {
            this.ObjectType = ObjectType;
            this.QueryItems = QueryItems;
            this.SkipEmptyConditions = SkipEmptyConditions;
            this.SearchByQueryOrder = SearchByQueryOrder;
            this.SearchSubFolders = SearchSubFolders;
            this.SearchRelated = SearchRelated;
            this.SearchRecursive = SearchRecursive;
            this.ReturnIDsOnly = ReturnIDsOnly;
            this.MaxResult = MaxResult;
            this.ResultItems = ResultItems;
            this.QueryLayoutId = QueryLayoutId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryExecuteResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class QueryExecuteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable QueryExecuteResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public QueryExecuteResponse() {
        }
        
        public QueryExecuteResponse(System.Data.DataTable QueryExecuteResult, string LastError) {
            this.QueryExecuteResult = QueryExecuteResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryExecute2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class QueryExecute2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public QueryItem[] QueryItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public bool SkipEmptyConditions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public bool SearchByQueryOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public bool SearchSubFolders;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public bool SearchRelated;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public bool SearchRecursive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public bool ReturnIDsOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public bool SearchMostRecent;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public int MaxResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=10)]
        public TypeValue[] ResultItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=11)]
        public string QueryLayoutId;
        
        public QueryExecute2Request() {
        }
        
        public QueryExecute2Request(string ObjectType, QueryItem[] QueryItems, bool SkipEmptyConditions, bool SearchByQueryOrder, bool SearchSubFolders, bool SearchRelated, bool SearchRecursive, bool ReturnIDsOnly, bool SearchMostRecent, int MaxResult, TypeValue[] ResultItems, string QueryLayoutId) {
            this.ObjectType = ObjectType;
            this.QueryItems = QueryItems;
            this.SkipEmptyConditions = SkipEmptyConditions;
            this.SearchByQueryOrder = SearchByQueryOrder;
            this.SearchSubFolders = SearchSubFolders;
            this.SearchRelated = SearchRelated;
            this.SearchRecursive = SearchRecursive;
            this.ReturnIDsOnly = ReturnIDsOnly;
            this.SearchMostRecent = SearchMostRecent;
            this.MaxResult = MaxResult;
            this.ResultItems = ResultItems;
            this.QueryLayoutId = QueryLayoutId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryExecute2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class QueryExecute2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable QueryExecute2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public QueryExecute2Response() {
        }
        
        public QueryExecute2Response(System.Data.DataTable QueryExecute2Result, string LastError) {
            this.QueryExecute2Result = QueryExecute2Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectRelationTypes", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectRelationTypesRequest {
        
        public GetObjectRelationTypesRequest() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetObjectRelationTypesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class GetObjectRelationTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public IdDescription[] GetObjectRelationTypesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetObjectRelationTypesResponse() {
        }
        
        public GetObjectRelationTypesResponse(IdDescription[] GetObjectRelationTypesResult, string LastError) {
            this.GetObjectRelationTypesResult = GetObjectRelationTypesResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModObjectRelation", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModObjectRelationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public ModObjectRelation_Action Action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectType_1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ObjectID_1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string ObjectType_2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string ObjectID_2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string RelationTypeID;
        
        public ModObjectRelationRequest() {
        }
        
        public ModObjectRelationRequest(ModObjectRelation_Action Action, string ObjectType_1, string ObjectID_1, string ObjectType_2, string ObjectID_2, string RelationTypeID) {
            this.Action = Action;
            this.ObjectType_1 = ObjectType_1;
            this.ObjectID_1 = ObjectID_1;
            this.ObjectType_2 = ObjectType_2;
            this.ObjectID_2 = ObjectID_2;
            this.RelationTypeID = RelationTypeID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModObjectRelationResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModObjectRelationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ModObjectRelationResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ModObjectRelationResponse() {
        }
        
        public ModObjectRelationResponse(bool ModObjectRelationResult, string LastError) {
            this.ModObjectRelationResult = ModObjectRelationResult;
            this.LastError = LastError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModObjectRelation2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModObjectRelation2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public ModObjectRelation_Action Action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectType_1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ObjectID_1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string ObjectType_2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string ObjectID_2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string RelationTypeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public NameValue[] Options;
        
        public ModObjectRelation2Request() {
        }
        
        public ModObjectRelation2Request(ModObjectRelation_Action Action, string ObjectType_1, string ObjectID_1, string ObjectType_2, string ObjectID_2, string RelationTypeID, NameValue[] Options) {
            this.Action = Action;
            this.ObjectType_1 = ObjectType_1;
            this.ObjectID_1 = ObjectID_1;
            this.ObjectType_2 = ObjectType_2;
            this.ObjectID_2 = ObjectID_2;
            this.RelationTypeID = RelationTypeID;
            this.Options = Options;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ModObjectRelation2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class ModObjectRelation2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ModObjectRelation2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ModObjectRelation2Response() {
        }
        
        public ModObjectRelation2Response(bool ModObjectRelation2Result, string LastError) {
            this.ModObjectRelation2Result = ModObjectRelation2Result;
            this.LastError = LastError;
        }
    }
}
