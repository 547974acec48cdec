namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaDocument4Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaDocument4Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaDocument4Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaDocument4Response() {
        }
        
        public CreateMetaDocument4Response(bool CreateMetaDocument4Result, string NewObjectID, string LastError) {
            this.CreateMetaDocument4Result = CreateMetaDocument4Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddFolderAction", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class AddFolderActionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string FolderID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ActionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string Date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string PeriodID;
        
        public AddFolderActionRequest() {
        }
        
        public AddFolderActionRequest(string FolderID, string ActionID, string Date, string PeriodID) {
            this.FolderID = FolderID;
            this.ActionID = ActionID;
            this.Date = Date;
            this.PeriodID = PeriodID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddFolderActionResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class AddFolderActionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool AddFolderActionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public AddFolderActionResponse() {
        }
        
        public AddFolderActionResponse(bool AddFolderActionResult, string LastError) {
            this.AddFolderActionResult = AddFolderActionResult;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddFolderAction2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class AddFolderAction2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string FolderID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ActionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string Date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public string PeriodID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string ReminderDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string ActionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string Note;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string CompletionDate;
        
        public AddFolderAction2Request() {
        }
        
        public AddFolderAction2Request(string FolderID, string ActionID, string Date, string PeriodID, string ReminderDate, string ActionDescription, string Note, string CompletionDate) {
            this.FolderID = FolderID;
            this.ActionID = ActionID;
            this.Date = Date;
            this.PeriodID = PeriodID;
            this.ReminderDate = ReminderDate;
            this.ActionDescription = ActionDescription;
            this.Note = Note;
            this.CompletionDate = CompletionDate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddFolderAction2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class AddFolderAction2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool AddFolderAction2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public AddFolderAction2Response() {
        }
        
        public AddFolderAction2Response(bool AddFolderAction2Result, string LastError) {
            this.AddFolderAction2Result = AddFolderAction2Result;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFolderAction", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteFolderActionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string FolderID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ActionID;
        
        public DeleteFolderActionRequest() {
        }
        
        public DeleteFolderActionRequest(string FolderID, string ActionID) {
            this.FolderID = FolderID;
            this.ActionID = ActionID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteFolderActionResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class DeleteFolderActionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool DeleteFolderActionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string LastError;
        
        public DeleteFolderActionResponse() {
        }
        
        public DeleteFolderActionResponse(bool DeleteFolderActionResult, string LastError) {
            this.DeleteFolderActionResult = DeleteFolderActionResult;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        public CreateMetaFolderRequest() {
        }
        
        public CreateMetaFolderRequest(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolderResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaFolderResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaFolderResponse() {
        }
        
        public CreateMetaFolderResponse(bool CreateMetaFolderResult, string NewObjectID, string LastError) {
            this.CreateMetaFolderResult = CreateMetaFolderResult;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string FolderStructureID;
        
        public CreateMetaFolder2Request() {
        }
        
        public CreateMetaFolder2Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.FolderStructureID = FolderStructureID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaFolder2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaFolder2Response() {
        }
        
        public CreateMetaFolder2Response(bool CreateMetaFolder2Result, string NewObjectID, string LastError) {
            this.CreateMetaFolder2Result = CreateMetaFolder2Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder3", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string FolderStructureID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string WhoObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string WhoSearchValue;
        
        public CreateMetaFolder3Request() {
        }
        
        public CreateMetaFolder3Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID, string WhoObjectType, string WhoSearchValue) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.FolderStructureID = FolderStructureID;
            this.WhoObjectType = WhoObjectType;
            this.WhoSearchValue = WhoSearchValue;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder3Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaFolder3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaFolder3Response() {
        }
        
        public CreateMetaFolder3Response(bool CreateMetaFolder3Result, string NewObjectID, string LastError) {
            this.CreateMetaFolder3Result = CreateMetaFolder3Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder4", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder4Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public string FolderStructureID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string WhoObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string WhoSearchValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public NameValue[] WhoFieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public NameValue[] WhoReferenceValues;
        
        public CreateMetaFolder4Request() {
        }
        
        public CreateMetaFolder4Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.FolderStructureID = FolderStructureID;
            this.WhoObjectType = WhoObjectType;
            this.WhoSearchValue = WhoSearchValue;
            this.WhoFieldValues = WhoFieldValues;
            this.WhoReferenceValues = WhoReferenceValues;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder4Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder4Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaFolder4Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaFolder4Response() {
        }
        
        public CreateMetaFolder4Response(bool CreateMetaFolder4Result, string NewObjectID, string LastError) {
            this.CreateMetaFolder4Result = CreateMetaFolder4Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
}
