namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder5", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder5Request {
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public bool CheckValues;
        
        public CreateMetaFolder5Request() {
        }
        
        public CreateMetaFolder5Request(
                    string ObjectID, 
                    string ObjectKind, 
                    NameValue[] FieldValues, 
                    NameValue[] ReferenceValues, 
                    string FolderStructureID, 
                    string WhoObjectType, 
                    string WhoSearchValue, 
                    NameValue[] WhoFieldValues, 
                    NameValue[] WhoReferenceValues, 
                    bool CheckValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.FolderStructureID = FolderStructureID;
            this.WhoObjectType = WhoObjectType;
            this.WhoSearchValue = WhoSearchValue;
            this.WhoFieldValues = WhoFieldValues;
            this.WhoReferenceValues = WhoReferenceValues;
            this.CheckValues = CheckValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder5Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder5Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaFolder5Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaFolder5Response() {
        }
        
        public CreateMetaFolder5Response(bool CreateMetaFolder5Result, string NewObjectID, string LastError) {
            this.CreateMetaFolder5Result = CreateMetaFolder5Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder6", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder6Request {
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public bool CheckValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=10)]
        public bool MapStructureOnlyIfNew;
        
        public CreateMetaFolder6Request() {
        }
        
        public CreateMetaFolder6Request(
                    string ObjectID, 
                    string ObjectKind, 
                    NameValue[] FieldValues, 
                    NameValue[] ReferenceValues, 
                    string FolderStructureID, 
                    string WhoObjectType, 
                    string WhoSearchValue, 
                    NameValue[] WhoFieldValues, 
                    NameValue[] WhoReferenceValues, 
                    bool CheckValues, 
                    bool MapStructureOnlyIfNew) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.FolderStructureID = FolderStructureID;
            this.WhoObjectType = WhoObjectType;
            this.WhoSearchValue = WhoSearchValue;
            this.WhoFieldValues = WhoFieldValues;
            this.WhoReferenceValues = WhoReferenceValues;
            this.CheckValues = CheckValues;
            this.MapStructureOnlyIfNew = MapStructureOnlyIfNew;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaFolder6Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaFolder6Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaFolder6Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaFolder6Response() {
        }
        
        public CreateMetaFolder6Response(bool CreateMetaFolder6Result, string NewObjectID, string LastError) {
            this.CreateMetaFolder6Result = CreateMetaFolder6Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaPerson", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaPersonRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectKind;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public NameValue[] FieldValues;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public NameValue[] ReferenceValues;
        
        public CreateMetaPersonRequest() {
        }
        
        public CreateMetaPersonRequest(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaPersonResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaPersonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaPersonResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaPersonResponse() {
        }
        
        public CreateMetaPersonResponse(bool CreateMetaPersonResult, string NewObjectID, string LastError) {
            this.CreateMetaPersonResult = CreateMetaPersonResult;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaPerson2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaPerson2Request {
        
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
        
        public CreateMetaPerson2Request() {
        }
        
        public CreateMetaPerson2Request(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues) {
            this.ObjectID = ObjectID;
            this.ObjectKind = ObjectKind;
            this.FieldValues = FieldValues;
            this.ReferenceValues = ReferenceValues;
            this.CheckValues = CheckValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateMetaPerson2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public partial class CreateMetaPerson2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateMetaPerson2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string NewObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateMetaPerson2Response() {
        }
        
        public CreateMetaPerson2Response(bool CreateMetaPerson2Result, string NewObjectID, string LastError) {
            this.CreateMetaPerson2Result = CreateMetaPerson2Result;
            this.NewObjectID = NewObjectID;
            this.LastError = LastError;
        }
    }
}
