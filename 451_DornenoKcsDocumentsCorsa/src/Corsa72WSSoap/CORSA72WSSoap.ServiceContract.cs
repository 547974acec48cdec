namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://bct.nl", ConfigurationName="Corsa72WSSoap.CORSA72WSSoap")]
    public interface CORSA72WSSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetParamValue", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetParamValueResponse GetParamValue(Corsa72WSSoap.GetParamValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetParamValue", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetParamValueResponse> GetParamValueAsync(Corsa72WSSoap.GetParamValueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModConfidentialities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ModConfidentialitiesResponse ModConfidentialities(Corsa72WSSoap.ModConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModConfidentialities", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ModConfidentialitiesResponse> ModConfidentialitiesAsync(Corsa72WSSoap.ModConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetReferences", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetReferencesResponse GetReferences(Corsa72WSSoap.GetReferencesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetReferences", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetReferencesResponse> GetReferencesAsync(Corsa72WSSoap.GetReferencesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSPInfoResponse GetDSPInfo(Corsa72WSSoap.GetDSPInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSPInfoResponse> GetDSPInfoAsync(Corsa72WSSoap.GetDSPInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesWithWord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSPTemplatesWithWordResponse GetDSPTemplatesWithWord(Corsa72WSSoap.GetDSPTemplatesWithWordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesWithWord", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSPTemplatesWithWordResponse> GetDSPTemplatesWithWordAsync(Corsa72WSSoap.GetDSPTemplatesWithWordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesWithWord2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSPTemplatesWithWord2Response GetDSPTemplatesWithWord2(Corsa72WSSoap.GetDSPTemplatesWithWord2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesWithWord2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSPTemplatesWithWord2Response> GetDSPTemplatesWithWord2Async(Corsa72WSSoap.GetDSPTemplatesWithWord2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesForWPR", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSPTemplatesForWPRResponse GetDSPTemplatesForWPR(Corsa72WSSoap.GetDSPTemplatesForWPRRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesForWPR", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSPTemplatesForWPRResponse> GetDSPTemplatesForWPRAsync(Corsa72WSSoap.GetDSPTemplatesForWPRRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesForWPR2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSPTemplatesForWPR2Response GetDSPTemplatesForWPR2(Corsa72WSSoap.GetDSPTemplatesForWPR2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplatesForWPR2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSPTemplatesForWPR2Response> GetDSPTemplatesForWPR2Async(Corsa72WSSoap.GetDSPTemplatesForWPR2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplateObjectInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSPTemplateObjectInfoResponse GetDSPTemplateObjectInfo(Corsa72WSSoap.GetDSPTemplateObjectInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSPTemplateObjectInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSPTemplateObjectInfoResponse> GetDSPTemplateObjectInfoAsync(Corsa72WSSoap.GetDSPTemplateObjectInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetWPRList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetWPRListResponse GetWPRList(Corsa72WSSoap.GetWPRListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetWPRList", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetWPRListResponse> GetWPRListAsync(Corsa72WSSoap.GetWPRListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCopyHolderRelationTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetCopyHolderRelationTypesResponse GetCopyHolderRelationTypes(Corsa72WSSoap.GetCopyHolderRelationTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCopyHolderRelationTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetCopyHolderRelationTypesResponse> GetCopyHolderRelationTypesAsync(Corsa72WSSoap.GetCopyHolderRelationTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModCopyHolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ModCopyHolderResponse ModCopyHolder(Corsa72WSSoap.ModCopyHolderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModCopyHolder", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ModCopyHolderResponse> ModCopyHolderAsync(Corsa72WSSoap.ModCopyHolderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteCopyHolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeleteCopyHolderResponse DeleteCopyHolder(Corsa72WSSoap.DeleteCopyHolderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteCopyHolder", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeleteCopyHolderResponse> DeleteCopyHolderAsync(Corsa72WSSoap.DeleteCopyHolderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCopyHolders", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetCopyHoldersResponse GetCopyHolders(Corsa72WSSoap.GetCopyHoldersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCopyHolders", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetCopyHoldersResponse> GetCopyHoldersAsync(Corsa72WSSoap.GetCopyHoldersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetODMADocName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetODMADocNameResponse GetODMADocName(Corsa72WSSoap.GetODMADocNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetODMADocName", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetODMADocNameResponse> GetODMADocNameAsync(Corsa72WSSoap.GetODMADocNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetTableContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetTableContentResponse GetTableContent(Corsa72WSSoap.GetTableContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetTableContent", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetTableContentResponse> GetTableContentAsync(Corsa72WSSoap.GetTableContentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddSenderAddr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AddSenderAddrResponse AddSenderAddr(Corsa72WSSoap.AddSenderAddrRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddSenderAddr", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AddSenderAddrResponse> AddSenderAddrAsync(Corsa72WSSoap.AddSenderAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DelSenderAddr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DelSenderAddrResponse DelSenderAddr(Corsa72WSSoap.DelSenderAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DelSenderAddr", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DelSenderAddrResponse> DelSenderAddrAsync(Corsa72WSSoap.DelSenderAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetDocumentTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseGetDocumentTypesResponse CaseGetDocumentTypes(Corsa72WSSoap.CaseGetDocumentTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetDocumentTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseGetDocumentTypesResponse> CaseGetDocumentTypesAsync(Corsa72WSSoap.CaseGetDocumentTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetProcessList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseGetProcessListResponse CaseGetProcessList(Corsa72WSSoap.CaseGetProcessListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetProcessList", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseGetProcessListResponse> CaseGetProcessListAsync(Corsa72WSSoap.CaseGetProcessListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetReferences", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseGetReferencesResponse CaseGetReferences(Corsa72WSSoap.CaseGetReferencesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetReferences", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseGetReferencesResponse> CaseGetReferencesAsync(Corsa72WSSoap.CaseGetReferencesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetModules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetModulesResponse GetModules(Corsa72WSSoap.GetModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetModules", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetModulesResponse> GetModulesAsync(Corsa72WSSoap.GetModulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/MergePerson", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.MergePersonResponse MergePerson(Corsa72WSSoap.MergePersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/MergePerson", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.MergePersonResponse> MergePersonAsync(Corsa72WSSoap.MergePersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/MergePerson2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.MergePerson2Response MergePerson2(Corsa72WSSoap.MergePerson2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/MergePerson2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.MergePerson2Response> MergePerson2Async(Corsa72WSSoap.MergePerson2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/VarTabGet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.VarTabGetResponse VarTabGet(Corsa72WSSoap.VarTabGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/VarTabGet", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.VarTabGetResponse> VarTabGetAsync(Corsa72WSSoap.VarTabGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/VarTabSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.VarTabSetResponse VarTabSet(Corsa72WSSoap.VarTabSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/VarTabSet", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.VarTabSetResponse> VarTabSetAsync(Corsa72WSSoap.VarTabSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSFileExtensions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSFileExtensionsResponse GetDSFileExtensions(Corsa72WSSoap.GetDSFileExtensionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSFileExtensions", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSFileExtensionsResponse> GetDSFileExtensionsAsync(Corsa72WSSoap.GetDSFileExtensionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSFileExtensions2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDSFileExtensions2Response GetDSFileExtensions2(Corsa72WSSoap.GetDSFileExtensions2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDSFileExtensions2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDSFileExtensions2Response> GetDSFileExtensions2Async(Corsa72WSSoap.GetDSFileExtensions2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFavourites", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFavouritesResponse GetFavourites(Corsa72WSSoap.GetFavouritesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFavourites", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFavouritesResponse> GetFavouritesAsync(Corsa72WSSoap.GetFavouritesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFavouriteContents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFavouriteContentsResponse GetFavouriteContents(Corsa72WSSoap.GetFavouriteContentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFavouriteContents", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFavouriteContentsResponse> GetFavouriteContentsAsync(Corsa72WSSoap.GetFavouriteContentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddPermit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AddPermitResponse AddPermit(Corsa72WSSoap.AddPermitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddPermit", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AddPermitResponse> AddPermitAsync(Corsa72WSSoap.AddPermitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeletePermit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeletePermitResponse DeletePermit(Corsa72WSSoap.DeletePermitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeletePermit", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeletePermitResponse> DeletePermitAsync(Corsa72WSSoap.DeletePermitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersionList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFileVersionListResponse GetFileVersionList(Corsa72WSSoap.GetFileVersionListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersionList", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFileVersionListResponse> GetFileVersionListAsync(Corsa72WSSoap.GetFileVersionListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetRepositories", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetRepositoriesResponse GetRepositories(Corsa72WSSoap.GetRepositoriesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetRepositories", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetRepositoriesResponse> GetRepositoriesAsync(Corsa72WSSoap.GetRepositoriesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetRepositoryInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetRepositoryInfoResponse GetRepositoryInfo(Corsa72WSSoap.GetRepositoryInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetRepositoryInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetRepositoryInfoResponse> GetRepositoryInfoAsync(Corsa72WSSoap.GetRepositoryInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetContentChanges", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetContentChangesResponse GetContentChanges(Corsa72WSSoap.GetContentChangesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetContentChanges", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetContentChangesResponse> GetContentChangesAsync(Corsa72WSSoap.GetContentChangesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GenerateId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GenerateIdResponse GenerateId(Corsa72WSSoap.GenerateIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GenerateId", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GenerateIdResponse> GenerateIdAsync(Corsa72WSSoap.GenerateIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetSignature", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetSignatureResponse GetSignature(Corsa72WSSoap.GetSignatureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetSignatureResponse> GetSignatureAsync(Corsa72WSSoap.GetSignatureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseConnectDocumentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseConnectDocumentTypeResponse CaseConnectDocumentType(Corsa72WSSoap.CaseConnectDocumentTypeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseConnectDocumentType", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseConnectDocumentTypeResponse> CaseConnectDocumentTypeAsync(Corsa72WSSoap.CaseConnectDocumentTypeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployeeInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetEmployeeInformationResponse GetEmployeeInformation(Corsa72WSSoap.GetEmployeeInformationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployeeInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetEmployeeInformationResponse> GetEmployeeInformationAsync(Corsa72WSSoap.GetEmployeeInformationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetObjectMemo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.SetObjectMemoResponse SetObjectMemo(Corsa72WSSoap.SetObjectMemoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetObjectMemo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.SetObjectMemoResponse> SetObjectMemoAsync(Corsa72WSSoap.SetObjectMemoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectMemo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetObjectMemoResponse GetObjectMemo(Corsa72WSSoap.GetObjectMemoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectMemo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetObjectMemoResponse> GetObjectMemoAsync(Corsa72WSSoap.GetObjectMemoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseGetInfoResponse CaseGetInfo(Corsa72WSSoap.CaseGetInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseGetInfoResponse> CaseGetInfoAsync(Corsa72WSSoap.CaseGetInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetStepInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseGetStepInfoResponse CaseGetStepInfo(Corsa72WSSoap.CaseGetStepInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetStepInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseGetStepInfoResponse> CaseGetStepInfoAsync(Corsa72WSSoap.CaseGetStepInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetSOLRXML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetSOLRXMLResponse GetSOLRXML(Corsa72WSSoap.GetSOLRXMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetSOLRXML", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetSOLRXMLResponse> GetSOLRXMLAsync(Corsa72WSSoap.GetSOLRXMLRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFullTextQueue", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFullTextQueueResponse GetFullTextQueue(Corsa72WSSoap.GetFullTextQueueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFullTextQueue", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFullTextQueueResponse> GetFullTextQueueAsync(Corsa72WSSoap.GetFullTextQueueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddRECity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AddRECityResponse AddRECity(Corsa72WSSoap.AddRECityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddRECity", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AddRECityResponse> AddRECityAsync(Corsa72WSSoap.AddRECityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddREStreet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AddREStreetResponse AddREStreet(Corsa72WSSoap.AddREStreetRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddREStreet", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AddREStreetResponse> AddREStreetAsync(Corsa72WSSoap.AddREStreetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModRECity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ModRECityResponse ModRECity(Corsa72WSSoap.ModRECityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModRECity", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ModRECityResponse> ModRECityAsync(Corsa72WSSoap.ModRECityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModREStreet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ModREStreetResponse ModREStreet(Corsa72WSSoap.ModREStreetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModREStreet", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ModREStreetResponse> ModREStreetAsync(Corsa72WSSoap.ModREStreetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ElemenzGetStructure", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ElemenzGetStructureResponse ElemenzGetStructure(Corsa72WSSoap.ElemenzGetStructureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ElemenzGetStructure", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ElemenzGetStructureResponse> ElemenzGetStructureAsync(Corsa72WSSoap.ElemenzGetStructureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ElemenzGetDeletedObjects", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ElemenzGetDeletedObjectsResponse ElemenzGetDeletedObjects(Corsa72WSSoap.ElemenzGetDeletedObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ElemenzGetDeletedObjects", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ElemenzGetDeletedObjectsResponse> ElemenzGetDeletedObjectsAsync(Corsa72WSSoap.ElemenzGetDeletedObjectsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetUserName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetUserName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetUserName", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetUserNameAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectConfidentialities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetObjectConfidentialitiesResponse GetObjectConfidentialities(Corsa72WSSoap.GetObjectConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectConfidentialities", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetObjectConfidentialitiesResponse> GetObjectConfidentialitiesAsync(Corsa72WSSoap.GetObjectConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetPersonsInOrganisation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetPersonsInOrganisationResponse GetPersonsInOrganisation(Corsa72WSSoap.GetPersonsInOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetPersonsInOrganisation", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetPersonsInOrganisationResponse> GetPersonsInOrganisationAsync(Corsa72WSSoap.GetPersonsInOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployees", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetEmployeesResponse GetEmployees(Corsa72WSSoap.GetEmployeesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployees", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetEmployeesResponse> GetEmployeesAsync(Corsa72WSSoap.GetEmployeesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployeeByEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetEmployeeByEmailResponse GetEmployeeByEmail(Corsa72WSSoap.GetEmployeeByEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployeeByEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetEmployeeByEmailResponse> GetEmployeeByEmailAsync(Corsa72WSSoap.GetEmployeeByEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectGuid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetObjectGuidResponse GetObjectGuid(Corsa72WSSoap.GetObjectGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectGuid", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetObjectGuidResponse> GetObjectGuidAsync(Corsa72WSSoap.GetObjectGuidRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetWhoStufAddress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.SetWhoStufAddressResponse SetWhoStufAddress(Corsa72WSSoap.SetWhoStufAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetWhoStufAddress", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.SetWhoStufAddressResponse> SetWhoStufAddressAsync(Corsa72WSSoap.SetWhoStufAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/MergeOrganisation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.MergeOrganisationResponse MergeOrganisation(Corsa72WSSoap.MergeOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/MergeOrganisation", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.MergeOrganisationResponse> MergeOrganisationAsync(Corsa72WSSoap.MergeOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ProcessStufDCRResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ProcessStufDCRResultResponse ProcessStufDCRResult(Corsa72WSSoap.ProcessStufDCRResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ProcessStufDCRResult", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ProcessStufDCRResultResponse> ProcessStufDCRResultAsync(Corsa72WSSoap.ProcessStufDCRResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaAgendaItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaAgendaItemResponse CreateMetaAgendaItem(Corsa72WSSoap.CreateMetaAgendaItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaAgendaItem", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaAgendaItemResponse> CreateMetaAgendaItemAsync(Corsa72WSSoap.CreateMetaAgendaItemRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/About", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string About();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/About", ReplyAction="*")]
        System.Threading.Tasks.Task<string> AboutAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/LastErrorMessage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string LastErrorMessage();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/LastErrorMessage", ReplyAction="*")]
        System.Threading.Tasks.Task<string> LastErrorMessageAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/Connect", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ConnectResponse Connect(Corsa72WSSoap.ConnectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/Connect", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ConnectResponse> ConnectAsync(Corsa72WSSoap.ConnectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ConnectAs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ConnectAsResponse ConnectAs(Corsa72WSSoap.ConnectAsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ConnectAs", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ConnectAsResponse> ConnectAsAsync(Corsa72WSSoap.ConnectAsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/Disconnect", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Disconnect();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/Disconnect", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> DisconnectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/Connected", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Connected();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/Connected", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> ConnectedAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ModPasswordResponse ModPassword(Corsa72WSSoap.ModPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ModPasswordResponse> ModPasswordAsync(Corsa72WSSoap.ModPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetConfidentialities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetConfidentialitiesResponse GetConfidentialities(Corsa72WSSoap.GetConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetConfidentialities", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetConfidentialitiesResponse> GetConfidentialitiesAsync(Corsa72WSSoap.GetConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectKinds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetObjectKindsResponse GetObjectKinds(Corsa72WSSoap.GetObjectKindsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectKinds", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetObjectKindsResponse> GetObjectKindsAsync(Corsa72WSSoap.GetObjectKindsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectToObjectRelation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetObjectToObjectRelationResponse GetObjectToObjectRelation(Corsa72WSSoap.GetObjectToObjectRelationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectToObjectRelation", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetObjectToObjectRelationResponse> GetObjectToObjectRelationAsync(Corsa72WSSoap.GetObjectToObjectRelationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaDocumentResponse CreateMetaDocument(Corsa72WSSoap.CreateMetaDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaDocumentResponse> CreateMetaDocumentAsync(Corsa72WSSoap.CreateMetaDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaDocument2Response CreateMetaDocument2(Corsa72WSSoap.CreateMetaDocument2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaDocument2Response> CreateMetaDocument2Async(Corsa72WSSoap.CreateMetaDocument2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaDocument3Response CreateMetaDocument3(Corsa72WSSoap.CreateMetaDocument3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument3", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaDocument3Response> CreateMetaDocument3Async(Corsa72WSSoap.CreateMetaDocument3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaDocument4Response CreateMetaDocument4(Corsa72WSSoap.CreateMetaDocument4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaDocument4", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaDocument4Response> CreateMetaDocument4Async(Corsa72WSSoap.CreateMetaDocument4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddFolderAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AddFolderActionResponse AddFolderAction(Corsa72WSSoap.AddFolderActionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddFolderAction", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AddFolderActionResponse> AddFolderActionAsync(Corsa72WSSoap.AddFolderActionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddFolderAction2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AddFolderAction2Response AddFolderAction2(Corsa72WSSoap.AddFolderAction2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AddFolderAction2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AddFolderAction2Response> AddFolderAction2Async(Corsa72WSSoap.AddFolderAction2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteFolderAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeleteFolderActionResponse DeleteFolderAction(Corsa72WSSoap.DeleteFolderActionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteFolderAction", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeleteFolderActionResponse> DeleteFolderActionAsync(Corsa72WSSoap.DeleteFolderActionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaFolderResponse CreateMetaFolder(Corsa72WSSoap.CreateMetaFolderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaFolderResponse> CreateMetaFolderAsync(Corsa72WSSoap.CreateMetaFolderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaFolder2Response CreateMetaFolder2(Corsa72WSSoap.CreateMetaFolder2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaFolder2Response> CreateMetaFolder2Async(Corsa72WSSoap.CreateMetaFolder2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaFolder3Response CreateMetaFolder3(Corsa72WSSoap.CreateMetaFolder3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder3", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaFolder3Response> CreateMetaFolder3Async(Corsa72WSSoap.CreateMetaFolder3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaFolder4Response CreateMetaFolder4(Corsa72WSSoap.CreateMetaFolder4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder4", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaFolder4Response> CreateMetaFolder4Async(Corsa72WSSoap.CreateMetaFolder4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder5", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaFolder5Response CreateMetaFolder5(Corsa72WSSoap.CreateMetaFolder5Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder5", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaFolder5Response> CreateMetaFolder5Async(Corsa72WSSoap.CreateMetaFolder5Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder6", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaFolder6Response CreateMetaFolder6(Corsa72WSSoap.CreateMetaFolder6Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaFolder6", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaFolder6Response> CreateMetaFolder6Async(Corsa72WSSoap.CreateMetaFolder6Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaPerson", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaPersonResponse CreateMetaPerson(Corsa72WSSoap.CreateMetaPersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaPerson", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaPersonResponse> CreateMetaPersonAsync(Corsa72WSSoap.CreateMetaPersonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaPerson2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaPerson2Response CreateMetaPerson2(Corsa72WSSoap.CreateMetaPerson2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaPerson2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaPerson2Response> CreateMetaPerson2Async(Corsa72WSSoap.CreateMetaPerson2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaOrganisation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaOrganisationResponse CreateMetaOrganisation(Corsa72WSSoap.CreateMetaOrganisationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaOrganisation", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaOrganisationResponse> CreateMetaOrganisationAsync(Corsa72WSSoap.CreateMetaOrganisationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaOrganisation2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaOrganisation2Response CreateMetaOrganisation2(Corsa72WSSoap.CreateMetaOrganisation2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaOrganisation2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaOrganisation2Response> CreateMetaOrganisation2Async(Corsa72WSSoap.CreateMetaOrganisation2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaRealEstate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateMetaRealEstateResponse CreateMetaRealEstate(Corsa72WSSoap.CreateMetaRealEstateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateMetaRealEstate", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateMetaRealEstateResponse> CreateMetaRealEstateAsync(Corsa72WSSoap.CreateMetaRealEstateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/QueryExecute", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.QueryExecuteResponse QueryExecute(Corsa72WSSoap.QueryExecuteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/QueryExecute", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.QueryExecuteResponse> QueryExecuteAsync(Corsa72WSSoap.QueryExecuteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/QueryExecute2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.QueryExecute2Response QueryExecute2(Corsa72WSSoap.QueryExecute2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/QueryExecute2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.QueryExecute2Response> QueryExecute2Async(Corsa72WSSoap.QueryExecute2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectRelationTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetObjectRelationTypesResponse GetObjectRelationTypes(Corsa72WSSoap.GetObjectRelationTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetObjectRelationTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetObjectRelationTypesResponse> GetObjectRelationTypesAsync(Corsa72WSSoap.GetObjectRelationTypesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModObjectRelation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ModObjectRelationResponse ModObjectRelation(Corsa72WSSoap.ModObjectRelationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModObjectRelation", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ModObjectRelationResponse> ModObjectRelationAsync(Corsa72WSSoap.ModObjectRelationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModObjectRelation2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ModObjectRelation2Response ModObjectRelation2(Corsa72WSSoap.ModObjectRelation2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ModObjectRelation2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ModObjectRelation2Response> ModObjectRelation2Async(Corsa72WSSoap.ModObjectRelation2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateFileVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateFileVersionResponse CreateFileVersion(Corsa72WSSoap.CreateFileVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateFileVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateFileVersionResponse> CreateFileVersionAsync(Corsa72WSSoap.CreateFileVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateFileVersion2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateFileVersion2Response CreateFileVersion2(Corsa72WSSoap.CreateFileVersion2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateFileVersion2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateFileVersion2Response> CreateFileVersion2Async(Corsa72WSSoap.CreateFileVersion2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateFileVersion3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateFileVersion3Response CreateFileVersion3(Corsa72WSSoap.CreateFileVersion3Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateFileVersion3", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateFileVersion3Response> CreateFileVersion3Async(Corsa72WSSoap.CreateFileVersion3Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateSignedFileVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateSignedFileVersionResponse CreateSignedFileVersion(Corsa72WSSoap.CreateSignedFileVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateSignedFileVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateSignedFileVersionResponse> CreateSignedFileVersionAsync(Corsa72WSSoap.CreateSignedFileVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateSignedFileVersion2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CreateSignedFileVersion2Response CreateSignedFileVersion2(Corsa72WSSoap.CreateSignedFileVersion2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CreateSignedFileVersion2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CreateSignedFileVersion2Response> CreateSignedFileVersion2Async(Corsa72WSSoap.CreateSignedFileVersion2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFileVersionResponse GetFileVersion(Corsa72WSSoap.GetFileVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFileVersionResponse> GetFileVersionAsync(Corsa72WSSoap.GetFileVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersion2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFileVersion2Response GetFileVersion2(Corsa72WSSoap.GetFileVersion2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersion2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFileVersion2Response> GetFileVersion2Async(Corsa72WSSoap.GetFileVersion2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileSize", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        long GetFileSize(string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileSize", ReplyAction="*")]
        System.Threading.Tasks.Task<long> GetFileSizeAsync(string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetChunkSize", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetChunkSizeResponse GetChunkSize(Corsa72WSSoap.GetChunkSizeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetChunkSize", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetChunkSizeResponse> GetChunkSizeAsync(Corsa72WSSoap.GetChunkSizeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AppendChunk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AppendChunkResponse AppendChunk(Corsa72WSSoap.AppendChunkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AppendChunk", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AppendChunkResponse> AppendChunkAsync(Corsa72WSSoap.AppendChunkRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AppendChunk2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.AppendChunk2Response AppendChunk2(Corsa72WSSoap.AppendChunk2Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/AppendChunk2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.AppendChunk2Response> AppendChunk2Async(Corsa72WSSoap.AppendChunk2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DownloadChunk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DownloadChunkResponse DownloadChunk(Corsa72WSSoap.DownloadChunkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DownloadChunk", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DownloadChunkResponse> DownloadChunkAsync(Corsa72WSSoap.DownloadChunkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CheckFileHash", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CheckFileHash(string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CheckFileHash", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CheckFileHashAsync(string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CheckFileHashSHA256", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CheckFileHashSHA256(string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CheckFileHashSHA256", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CheckFileHashSHA256Async(string FileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteFileVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeleteFileVersionResponse DeleteFileVersion(Corsa72WSSoap.DeleteFileVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteFileVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeleteFileVersionResponse> DeleteFileVersionAsync(Corsa72WSSoap.DeleteFileVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersionCheckOutInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFileVersionCheckOutInfoResponse GetFileVersionCheckOutInfo(Corsa72WSSoap.GetFileVersionCheckOutInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFileVersionCheckOutInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFileVersionCheckOutInfoResponse> GetFileVersionCheckOutInfoAsync(Corsa72WSSoap.GetFileVersionCheckOutInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/FileVersionCheckOut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.FileVersionCheckOutResponse FileVersionCheckOut(Corsa72WSSoap.FileVersionCheckOutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/FileVersionCheckOut", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.FileVersionCheckOutResponse> FileVersionCheckOutAsync(Corsa72WSSoap.FileVersionCheckOutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/FileVersionCheckIn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.FileVersionCheckInResponse FileVersionCheckIn(Corsa72WSSoap.FileVersionCheckInRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/FileVersionCheckIn", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.FileVersionCheckInResponse> FileVersionCheckInAsync(Corsa72WSSoap.FileVersionCheckInRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetFinalStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.SetFinalStatusResponse SetFinalStatus(Corsa72WSSoap.SetFinalStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetFinalStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.SetFinalStatusResponse> SetFinalStatusAsync(Corsa72WSSoap.SetFinalStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetLockStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.SetLockStatusResponse SetLockStatus(Corsa72WSSoap.SetLockStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetLockStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.SetLockStatusResponse> SetLockStatusAsync(Corsa72WSSoap.SetLockStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteObject", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeleteObjectResponse DeleteObject(Corsa72WSSoap.DeleteObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteObject", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeleteObjectResponse> DeleteObjectAsync(Corsa72WSSoap.DeleteObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteObject2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeleteObject2Response DeleteObject2(Corsa72WSSoap.DeleteObject2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteObject2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeleteObject2Response> DeleteObject2Async(Corsa72WSSoap.DeleteObject2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteObject3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeleteObject3Response DeleteObject3(Corsa72WSSoap.DeleteObject3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteObject3", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeleteObject3Response> DeleteObject3Async(Corsa72WSSoap.DeleteObject3Request request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteFolderRecursive", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.DeleteFolderRecursiveResponse DeleteFolderRecursive(Corsa72WSSoap.DeleteFolderRecursiveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/DeleteFolderRecursive", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.DeleteFolderRecursiveResponse> DeleteFolderRecursiveAsync(Corsa72WSSoap.DeleteFolderRecursiveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ExportGetObjectList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ExportGetObjectListResponse ExportGetObjectList(Corsa72WSSoap.ExportGetObjectListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ExportGetObjectList", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ExportGetObjectListResponse> ExportGetObjectListAsync(Corsa72WSSoap.ExportGetObjectListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ExportObjectListSetStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ExportObjectListSetStatusResponse ExportObjectListSetStatus(Corsa72WSSoap.ExportObjectListSetStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ExportObjectListSetStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ExportObjectListSetStatusResponse> ExportObjectListSetStatusAsync(Corsa72WSSoap.ExportObjectListSetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/setLicenseKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool setLicenseKey(string LicenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/setLicenseKey", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> setLicenseKeyAsync(string LicenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDocTodoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDocTodoListResponse GetDocTodoList(Corsa72WSSoap.GetDocTodoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDocTodoList", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDocTodoListResponse> GetDocTodoListAsync(Corsa72WSSoap.GetDocTodoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDocTodoList2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetDocTodoList2Response GetDocTodoList2(Corsa72WSSoap.GetDocTodoList2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetDocTodoList2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetDocTodoList2Response> GetDocTodoList2Async(Corsa72WSSoap.GetDocTodoList2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCaseTodoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetCaseTodoListResponse GetCaseTodoList(Corsa72WSSoap.GetCaseTodoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCaseTodoList", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetCaseTodoListResponse> GetCaseTodoListAsync(Corsa72WSSoap.GetCaseTodoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCaseTodoList2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetCaseTodoList2Response GetCaseTodoList2(Corsa72WSSoap.GetCaseTodoList2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetCaseTodoList2", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetCaseTodoList2Response> GetCaseTodoList2Async(Corsa72WSSoap.GetCaseTodoList2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseCalcInitialValues", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseCalcInitialValuesResponse CaseCalcInitialValues(Corsa72WSSoap.CaseCalcInitialValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseCalcInitialValues", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseCalcInitialValuesResponse> CaseCalcInitialValuesAsync(Corsa72WSSoap.CaseCalcInitialValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetQueue", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseGetQueueResponse CaseGetQueue(Corsa72WSSoap.CaseGetQueueRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetQueue", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseGetQueueResponse> CaseGetQueueAsync(Corsa72WSSoap.CaseGetQueueRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetQueueData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseGetQueueDataResponse CaseGetQueueData(Corsa72WSSoap.CaseGetQueueDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseGetQueueData", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseGetQueueDataResponse> CaseGetQueueDataAsync(Corsa72WSSoap.CaseGetQueueDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseSubmitQueueData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseSubmitQueueDataResponse CaseSubmitQueueData(Corsa72WSSoap.CaseSubmitQueueDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseSubmitQueueData", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseSubmitQueueDataResponse> CaseSubmitQueueDataAsync(Corsa72WSSoap.CaseSubmitQueueDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseStartPrcd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseStartPrcdResponse CaseStartPrcd(Corsa72WSSoap.CaseStartPrcdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseStartPrcd", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseStartPrcdResponse> CaseStartPrcdAsync(Corsa72WSSoap.CaseStartPrcdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseCompleteStep", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseCompleteStepResponse CaseCompleteStep(Corsa72WSSoap.CaseCompleteStepRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseCompleteStep", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseCompleteStepResponse> CaseCompleteStepAsync(Corsa72WSSoap.CaseCompleteStepRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseAdhocAction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseAdhocActionResponse CaseAdhocAction(Corsa72WSSoap.CaseAdhocActionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseAdhocAction", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseAdhocActionResponse> CaseAdhocActionAsync(Corsa72WSSoap.CaseAdhocActionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseChangeDocCustomer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseChangeDocCustomerResponse CaseChangeDocCustomer(Corsa72WSSoap.CaseChangeDocCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseChangeDocCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseChangeDocCustomerResponse> CaseChangeDocCustomerAsync(Corsa72WSSoap.CaseChangeDocCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseWFVFlowCase", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseWFVFlowCaseResponse CaseWFVFlowCase(Corsa72WSSoap.CaseWFVFlowCaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseWFVFlowCase", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseWFVFlowCaseResponse> CaseWFVFlowCaseAsync(Corsa72WSSoap.CaseWFVFlowCaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseWFVFlowPrcd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseWFVFlowPrcdResponse CaseWFVFlowPrcd(Corsa72WSSoap.CaseWFVFlowPrcdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseWFVFlowPrcd", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseWFVFlowPrcdResponse> CaseWFVFlowPrcdAsync(Corsa72WSSoap.CaseWFVFlowPrcdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseEvaluate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.CaseEvaluateResponse CaseEvaluate(Corsa72WSSoap.CaseEvaluateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/CaseEvaluate", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.CaseEvaluateResponse> CaseEvaluateAsync(Corsa72WSSoap.CaseEvaluateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetReferenceValues", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetReferenceValuesResponse GetReferenceValues(Corsa72WSSoap.GetReferenceValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetReferenceValues", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetReferenceValuesResponse> GetReferenceValuesAsync(Corsa72WSSoap.GetReferenceValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ChangeObjectKind", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.ChangeObjectKindResponse ChangeObjectKind(Corsa72WSSoap.ChangeObjectKindRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/ChangeObjectKind", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.ChangeObjectKindResponse> ChangeObjectKindAsync(Corsa72WSSoap.ChangeObjectKindRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/VerifyConfidentialities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.VerifyConfidentialitiesResponse VerifyConfidentialities(Corsa72WSSoap.VerifyConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/VerifyConfidentialities", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.VerifyConfidentialitiesResponse> VerifyConfidentialitiesAsync(Corsa72WSSoap.VerifyConfidentialitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetReferences", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.SetReferencesResponse SetReferences(Corsa72WSSoap.SetReferencesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/SetReferences", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.SetReferencesResponse> SetReferencesAsync(Corsa72WSSoap.SetReferencesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetWhoData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetWhoDataResponse GetWhoData(Corsa72WSSoap.GetWhoDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetWhoData", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetWhoDataResponse> GetWhoDataAsync(Corsa72WSSoap.GetWhoDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/WhoRemoval", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.WhoRemovalResponse WhoRemoval(Corsa72WSSoap.WhoRemovalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/WhoRemoval", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.WhoRemovalResponse> WhoRemovalAsync(Corsa72WSSoap.WhoRemovalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFieldValues", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFieldValuesResponse GetFieldValues(Corsa72WSSoap.GetFieldValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFieldValues", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFieldValuesResponse> GetFieldValuesAsync(Corsa72WSSoap.GetFieldValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployeeId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetEmployeeIdResponse GetEmployeeId(Corsa72WSSoap.GetEmployeeIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetEmployeeId", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetEmployeeIdResponse> GetEmployeeIdAsync(Corsa72WSSoap.GetEmployeeIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFields", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Corsa72WSSoap.GetFieldsResponse GetFields(Corsa72WSSoap.GetFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://bct.nl/GetFields", ReplyAction="*")]
        System.Threading.Tasks.Task<Corsa72WSSoap.GetFieldsResponse> GetFieldsAsync(Corsa72WSSoap.GetFieldsRequest request);
    }
}
