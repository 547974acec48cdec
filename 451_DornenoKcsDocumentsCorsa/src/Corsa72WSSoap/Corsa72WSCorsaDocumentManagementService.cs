namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Data;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteObject2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteObject2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] Options;
        
        public DeleteObject2Request() {
        }
        
        public DeleteObject2Request(string ObjectType, string ObjectID, NameValue[] Options) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.Options = Options;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteObject2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteObject2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool DeleteObject2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public DeleteObject2Response() {
        }
        
        public DeleteObject2Response(bool DeleteObject2Result, string LastError) {
            this.DeleteObject2Result = DeleteObject2Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteObject3", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteObject3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public bool DeleteLogically;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] Options;
        
        public DeleteObject3Request() {
        }
        
        public DeleteObject3Request(string ObjectType, string ObjectID, bool DeleteLogically, NameValue[] Options) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.DeleteLogically = DeleteLogically;
            this.Options = Options;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteObject3Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteObject3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool DeleteObject3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public DeleteObject3Response() {
        }
        
        public DeleteObject3Response(bool DeleteObject3Result, string LastError) {
            this.DeleteObject3Result = DeleteObject3Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFolderRecursive", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteFolderRecursiveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public bool StopOnError;
        
        public DeleteFolderRecursiveRequest() {
        }
        
        public DeleteFolderRecursiveRequest(string ObjectID, bool StopOnError) {
            this.ObjectID = ObjectID;
            this.StopOnError = StopOnError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFolderRecursiveResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteFolderRecursiveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool DeleteFolderRecursiveResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string StrObjects;
        
        public DeleteFolderRecursiveResponse() {
        }
        
        public DeleteFolderRecursiveResponse(bool DeleteFolderRecursiveResult, string LastError, string StrObjects) {
            this.DeleteFolderRecursiveResult = DeleteFolderRecursiveResult;
            this.LastError = LastError;
            this.StrObjects = StrObjects;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportGetObjectList", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class ExportGetObjectListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string AppId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] XMLCommandFile;
        
        public ExportGetObjectListRequest() {
        }
        
        public ExportGetObjectListRequest(string AppId, byte[] XMLCommandFile) {
            this.AppId = AppId;
            this.XMLCommandFile = XMLCommandFile;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportGetObjectListResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class ExportGetObjectListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ExportGetObjectListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] XMLExport;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public ExportGetObjectListResponse() {
        }
        
        public ExportGetObjectListResponse(bool ExportGetObjectListResult, byte[] XMLExport, string LastError) {
            this.ExportGetObjectListResult = ExportGetObjectListResult;
            this.XMLExport = XMLExport;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportObjectListSetStatus", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class ExportObjectListSetStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string AppId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] XMLObjStatusList;
        
        public ExportObjectListSetStatusRequest() {
        }
        
        public ExportObjectListSetStatusRequest(string AppId, byte[] XMLObjStatusList) {
            this.AppId = AppId;
            this.XMLObjStatusList = XMLObjStatusList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportObjectListSetStatusResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class ExportObjectListSetStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool ExportObjectListSetStatusResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public ExportObjectListSetStatusResponse() {
        }
        
        public ExportObjectListSetStatusResponse(bool ExportObjectListSetStatusResult, string LastError) {
            this.ExportObjectListSetStatusResult = ExportObjectListSetStatusResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocTodoList", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetDocTodoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string EmployeeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string OrganisationUnitId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public TodoListProcessType ProcessType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public TodoListStatus Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DateFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string DateTo;
        
        public GetDocTodoListRequest() {
        }
        
        public GetDocTodoListRequest(string EmployeeId, string OrganisationUnitId, TodoListProcessType ProcessType, TodoListStatus Status, string DateFrom, string DateTo) {
            this.EmployeeId = EmployeeId;
            this.OrganisationUnitId = OrganisationUnitId;
            this.ProcessType = ProcessType;
            this.Status = Status;
            this.DateFrom = DateFrom;
            this.DateTo = DateTo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocTodoListResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetDocTodoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetDocTodoListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetDocTodoListResponse() {
        }
        
        public GetDocTodoListResponse(System.Data.DataTable GetDocTodoListResult, string LastError) {
            this.GetDocTodoListResult = GetDocTodoListResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocTodoList2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetDocTodoList2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string EmployeeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string OrganisationUnitId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public TodoListProcessType ProcessType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public TodoListStatus Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string DateFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string DateTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public int MaxResult;
        
        public GetDocTodoList2Request() {
        }
        
        public GetDocTodoList2Request(string EmployeeId, string OrganisationUnitId, TodoListProcessType ProcessType, TodoListStatus Status, string DateFrom, string DateTo, int MaxResult) {
            this.EmployeeId = EmployeeId;
            this.OrganisationUnitId = OrganisationUnitId;
            this.ProcessType = ProcessType;
            this.Status = Status;
            this.DateFrom = DateFrom;
            this.DateTo = DateTo;
            this.MaxResult = MaxResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDocTodoList2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetDocTodoList2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetDocTodoList2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetDocTodoList2Response() {
        }
        
        public GetDocTodoList2Response(System.Data.DataTable GetDocTodoList2Result, string LastError) {
            this.GetDocTodoList2Result = GetDocTodoList2Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCaseTodoList", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetCaseTodoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public CaseTodoListType TodoListType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string Id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public CaseTodoListStatus Status;
        
        public GetCaseTodoListRequest() {
        }
        
        public GetCaseTodoListRequest(CaseTodoListType TodoListType, string Id, CaseTodoListStatus Status) {
            this.TodoListType = TodoListType;
            this.Id = Id;
            this.Status = Status;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCaseTodoListResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetCaseTodoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetCaseTodoListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetCaseTodoListResponse() {
        }
        
        public GetCaseTodoListResponse(System.Data.DataTable GetCaseTodoListResult, string LastError) {
            this.GetCaseTodoListResult = GetCaseTodoListResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCaseTodoList2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetCaseTodoList2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public CaseTodoListType TodoListType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string Id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public CaseTodoListStatus Status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public int MaxResult;
        
        public GetCaseTodoList2Request() {
        }
        
        public GetCaseTodoList2Request(CaseTodoListType TodoListType, string Id, CaseTodoListStatus Status, int MaxResult) {
            this.TodoListType = TodoListType;
            this.Id = Id;
            this.Status = Status;
            this.MaxResult = MaxResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCaseTodoList2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class GetCaseTodoList2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public System.Data.DataTable GetCaseTodoList2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public GetCaseTodoList2Response() {
        }
        
        public GetCaseTodoList2Response(System.Data.DataTable GetCaseTodoList2Result, string LastError) {
            this.GetCaseTodoList2Result = GetCaseTodoList2Result;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseCalcInitialValues", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseCalcInitialValuesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public int StepID;
        
        public CaseCalcInitialValuesRequest() {
        }
        
        public CaseCalcInitialValuesRequest(string CaseID, int StepID) {
            this.CaseID = CaseID;
            this.StepID = StepID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseCalcInitialValuesResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseCalcInitialValuesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseCalcInitialValuesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public bool bHandleQueue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string sWarningMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LastError;
        
        public CaseCalcInitialValuesResponse() {
        }
        
        public CaseCalcInitialValuesResponse(bool CaseCalcInitialValuesResult, bool bHandleQueue, string sWarningMsg, string LastError) {
            this.CaseCalcInitialValuesResult = CaseCalcInitialValuesResult;
            this.bHandleQueue = bHandleQueue;
            this.sWarningMsg = sWarningMsg;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetQueue", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseGetQueueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public int StepID;
        
        public CaseGetQueueRequest() {
        }
        
        public CaseGetQueueRequest(string CaseID, int StepID) {
            this.CaseID = CaseID;
            this.StepID = StepID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetQueueResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseGetQueueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseGetQueueResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public int iQueueID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CaseGetQueueResponse() {
        }
        
        public CaseGetQueueResponse(bool CaseGetQueueResult, int iQueueID, string LastError) {
            this.CaseGetQueueResult = CaseGetQueueResult;
            this.iQueueID = iQueueID;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetQueueData", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseGetQueueDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public int iQueueID;
        
        public CaseGetQueueDataRequest() {
        }
        
        public CaseGetQueueDataRequest(int iQueueID) {
            this.iQueueID = iQueueID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseGetQueueDataResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseGetQueueDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseGetQueueDataResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string sCommand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] CommandData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LastError;
        
        public CaseGetQueueDataResponse() {
        }
        
        public CaseGetQueueDataResponse(bool CaseGetQueueDataResult, string sCommand, NameValue[] CommandData, string LastError) {
            this.CaseGetQueueDataResult = CaseGetQueueDataResult;
            this.sCommand = sCommand;
            this.CommandData = CommandData;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseSubmitQueueData", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseSubmitQueueDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public int iQueueID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public NameValue[] CommandData;
        
        public CaseSubmitQueueDataRequest() {
        }
        
        public CaseSubmitQueueDataRequest(int iQueueID, NameValue[] CommandData) {
            this.iQueueID = iQueueID;
            this.CommandData = CommandData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseSubmitQueueDataResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseSubmitQueueDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseSubmitQueueDataResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public CaseSubmitQueueDataResponse() {
        }
        
        public CaseSubmitQueueDataResponse(bool CaseSubmitQueueDataResult, string LastError) {
            this.CaseSubmitQueueDataResult = CaseSubmitQueueDataResult;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseStartPrcd", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseStartPrcdRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ProcedureID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ProcedureVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string ObjectID;
        
        public CaseStartPrcdRequest() {
        }
        
        public CaseStartPrcdRequest(string ProcedureID, string ProcedureVersion, string ObjectType, string ObjectID) {
            this.ProcedureID = ProcedureID;
            this.ProcedureVersion = ProcedureVersion;
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseStartPrcdResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseStartPrcdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseStartPrcdResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string CaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public int StepID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string LastError;
        
        public CaseStartPrcdResponse() {
        }
        
        public CaseStartPrcdResponse(bool CaseStartPrcdResult, string CaseID, int StepID, string LastError) {
            this.CaseStartPrcdResult = CaseStartPrcdResult;
            this.CaseID = CaseID;
            this.StepID = StepID;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseCompleteStep", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseCompleteStepRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string CaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public int StepID;
        
        public CaseCompleteStepRequest() {
        }
        
        public CaseCompleteStepRequest(string CaseID, int StepID) {
            this.CaseID = CaseID;
            this.StepID = StepID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CaseCompleteStepResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CaseCompleteStepResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CaseCompleteStepResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public CaseCompleteStepResponse() {
        }
        
        public CaseCompleteStepResponse(bool CaseCompleteStepResult, string LastError) {
            this.CaseCompleteStepResult = CaseCompleteStepResult;
            this.LastError = LastError;
        }
    }
}
