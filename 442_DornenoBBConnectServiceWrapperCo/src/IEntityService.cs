namespace Dorneno.BB.ConnectServiceWrapper.ConnectEntityService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="www.dorneno.com/services", ConfigurationName="ConnectEntityService.IEntityService")]
    public interface IEntityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Document GetDocument(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentFromCollectionResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentTypeFromCaseType", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentTypeFromCaseTypeResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.DocumentType GetDocumentTypeFromCaseType(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseType oCaseType, string sDocumentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizenFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizenFromCollectionResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadAsPDF", ReplyAction="www.dorneno.com/services/IEntityService/DownloadAsPDFResponse")]
        System.IO.Stream DownloadAsPDF(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFile", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileResponse")]
        System.IO.Stream DownloadFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntities", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity[] GetLinkedEntities(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity entity, string sRelEntity, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Insert", ReplyAction="www.dorneno.com/services/IEntityService/InsertResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity Insert(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/InsertFile", ReplyAction="www.dorneno.com/services/IEntityService/InsertFileResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File InsertFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Update", ReplyAction="www.dorneno.com/services/IEntityService/UpdateResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity Update(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntity", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityResponse")]
        bool LinkEntity(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity ent1, Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity ent2);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntities", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntitiesResponse")]
        bool UnlinkEntities(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity ent, Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.Entity[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseDocument GetCaseDocument(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollectionResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UploadFile", ReplyAction="www.dorneno.com/services/IEntityService/UploadFileResponse")]
        Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.FileMessage UploadFile(Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.FileMessage request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FileMessage", WrapperNamespace="www.dorneno.com/services", IsWrapped=true)]
    public partial class FileMessage {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="www.dorneno.com/services", MustUnderstand=true)]
        public Dorneno.BB.ConnectServiceWrapper.ConnectEntityService.File FileEntity;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="www.dorneno.com/services", MustUnderstand=true)]
        public string Token;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="www.dorneno.com/services", MustUnderstand=true)]
        public bool Uploaded;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="www.dorneno.com/services", Order=0)]
        public System.IO.Stream FileData;
        
        public FileMessage() {
        }
    }
}
