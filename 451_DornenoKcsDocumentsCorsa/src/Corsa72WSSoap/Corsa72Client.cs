#pragma warning disable 1591

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateFileVersion", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateFileVersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FileBytes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public DSFileType FileType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public int FileVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string FileExtension;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string DocumentName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string VersionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public DSAction[] Action;
        
        public CreateFileVersionRequest() {
        }
        
        public CreateFileVersionRequest(string ObjectType, string ObjectID, byte[] FileBytes, DSFileType FileType, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSAction[] Action) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FileBytes = FileBytes;
            this.FileType = FileType;
            this.FileVersion = FileVersion;
            this.FileExtension = FileExtension;
            this.DocumentName = DocumentName;
            this.VersionDescription = VersionDescription;
            this.Action = Action;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateFileVersionResponse", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateFileVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateFileVersionResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public DSVersionInfo VersionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateFileVersionResponse() {
        }
        
        public CreateFileVersionResponse(bool CreateFileVersionResult, DSVersionInfo VersionInfo, string LastError) {
            this.CreateFileVersionResult = CreateFileVersionResult;
            this.VersionInfo = VersionInfo;
            this.LastError = LastError;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateFileVersion2", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateFileVersion2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string FileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public DSFileType FileType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public int FileVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string FileExtension;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string DocumentName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string VersionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public DSAction[] Action;
        
        public CreateFileVersion2Request() {
        }
        
        public CreateFileVersion2Request(string ObjectType, string ObjectID, string FileName, DSFileType FileType, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSAction[] Action) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FileName = FileName;
            this.FileType = FileType;
            this.FileVersion = FileVersion;
            this.FileExtension = FileExtension;
            this.DocumentName = DocumentName;
            this.VersionDescription = VersionDescription;
            this.Action = Action;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateFileVersion2Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateFileVersion2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateFileVersion2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public DSVersionInfo VersionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateFileVersion2Response() {
        }
        
        public CreateFileVersion2Response(bool CreateFileVersion2Result, DSVersionInfo VersionInfo, string LastError) {
            this.CreateFileVersion2Result = CreateFileVersion2Result;
            this.VersionInfo = VersionInfo;
            this.LastError = LastError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateFileVersion3", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateFileVersion3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public string ObjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public string ObjectID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string FileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=3)]
        public DSFileType FileType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=4)]
        public int FileVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=5)]
        public string FileExtension;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=6)]
        public string DocumentName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=7)]
        public string VersionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=8)]
        public DSAction[] Action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=9)]
        public DSTaskPrio TaskPrio;
        
        public CreateFileVersion3Request() {
        }
        
        public CreateFileVersion3Request(string ObjectType, string ObjectID, string FileName, DSFileType FileType, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSAction[] Action, DSTaskPrio TaskPrio) {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FileName = FileName;
            this.FileType = FileType;
            this.FileVersion = FileVersion;
            this.FileExtension = FileExtension;
            this.DocumentName = DocumentName;
            this.VersionDescription = VersionDescription;
            this.Action = Action;
            this.TaskPrio = TaskPrio;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateFileVersion3Response", WrapperNamespace="http://bct.nl", IsWrapped=true)]
    public class CreateFileVersion3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=0)]
        public bool CreateFileVersion3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=1)]
        public DSVersionInfo VersionInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://bct.nl", Order=2)]
        public string LastError;
        
        public CreateFileVersion3Response() {
        }
        
        public CreateFileVersion3Response(bool CreateFileVersion3Result, DSVersionInfo VersionInfo, string LastError) {
            this.CreateFileVersion3Result = CreateFileVersion3Result;
            this.VersionInfo = VersionInfo;
            this.LastError = LastError;
        }
    }
}

#pragma warning restore 1591
