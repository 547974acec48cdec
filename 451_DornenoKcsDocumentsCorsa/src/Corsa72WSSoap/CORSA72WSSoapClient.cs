namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CORSA72WSSoapClient : System.ServiceModel.ClientBase<CORSA72WSSoap>, CORSA72WSSoap {
        public CORSA72WSSoapClient() {
        }

        public CORSA72WSSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public CORSA72WSSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public CORSA72WSSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public CORSA72WSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetParamValueResponse CORSA72WSSoap.GetParamValue(GetParamValueRequest request) {
            return base.Channel.GetParamValue(request);
        }

        public bool GetParamValue(string ParamId, out string ParamValue, out string LastError) {
            GetParamValueRequest inValue = new GetParamValueRequest();
            inValue.ParamId = ParamId;
            GetParamValueResponse retVal = ((CORSA72WSSoap)(this)).GetParamValue(inValue);
            ParamValue = retVal.ParamValue;
            LastError = retVal.LastError;
            return retVal.GetParamValueResult;
        }

        public System.Threading.Tasks.Task<GetParamValueResponse> GetParamValueAsync(GetParamValueRequest request) {
            return base.Channel.GetParamValueAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModConfidentialitiesResponse CORSA72WSSoap.ModConfidentialities(ModConfidentialitiesRequest request) {
            return base.Channel.ModConfidentialities(request);
        }

        public bool ModConfidentialities(ModConfidentialities_Action Action, string ObjectType, string ObjectID, string[] Confidentialities, out string LastError) {
            ModConfidentialitiesRequest inValue = new ModConfidentialitiesRequest();
            inValue.Action = Action;
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.Confidentialities = Confidentialities;
            ModConfidentialitiesResponse retVal = ((CORSA72WSSoap)(this)).ModConfidentialities(inValue);
            LastError = retVal.LastError;
            return retVal.ModConfidentialitiesResult;
        }

        public System.Threading.Tasks.Task<ModConfidentialitiesResponse> ModConfidentialitiesAsync(ModConfidentialitiesRequest request) {
            return base.Channel.ModConfidentialitiesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReferencesResponse CORSA72WSSoap.GetReferences(GetReferencesRequest request) {
            return base.Channel.GetReferences(request);
        }

        public bool GetReferences(string ObjectType, out System.Data.DataTable ReferenceTable, out string LastError) {
            GetReferencesRequest inValue = new GetReferencesRequest();
            inValue.ObjectType = ObjectType;
            GetReferencesResponse retVal = ((CORSA72WSSoap)(this)).GetReferences(inValue);
            ReferenceTable = retVal.ReferenceTable;
            LastError = retVal.LastError;
            return retVal.GetReferencesResult;
        }

        public System.Threading.Tasks.Task<GetReferencesResponse> GetReferencesAsync(GetReferencesRequest request) {
            return base.Channel.GetReferencesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSPInfoResponse CORSA72WSSoap.GetDSPInfo(GetDSPInfoRequest request) {
            return base.Channel.GetDSPInfo(request);
        }

        public bool GetDSPInfo(string TemplateID, string SubjectID, out string ID, out string Description, out string LastError) {
            GetDSPInfoRequest inValue = new GetDSPInfoRequest();
            inValue.TemplateID = TemplateID;
            inValue.SubjectID = SubjectID;
            GetDSPInfoResponse retVal = ((CORSA72WSSoap)(this)).GetDSPInfo(inValue);
            ID = retVal.ID;
            Description = retVal.Description;
            LastError = retVal.LastError;
            return retVal.GetDSPInfoResult;
        }

        public System.Threading.Tasks.Task<GetDSPInfoResponse> GetDSPInfoAsync(GetDSPInfoRequest request) {
            return base.Channel.GetDSPInfoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSPTemplatesWithWordResponse CORSA72WSSoap.GetDSPTemplatesWithWord(GetDSPTemplatesWithWordRequest request) {
            return base.Channel.GetDSPTemplatesWithWord(request);
        }

        public System.Data.DataTable GetDSPTemplatesWithWord(string SearchWords, out string LastError) {
            GetDSPTemplatesWithWordRequest inValue = new GetDSPTemplatesWithWordRequest();
            inValue.SearchWords = SearchWords;
            GetDSPTemplatesWithWordResponse retVal = ((CORSA72WSSoap)(this)).GetDSPTemplatesWithWord(inValue);
            LastError = retVal.LastError;
            return retVal.GetDSPTemplatesWithWordResult;
        }

        public System.Threading.Tasks.Task<GetDSPTemplatesWithWordResponse> GetDSPTemplatesWithWordAsync(GetDSPTemplatesWithWordRequest request) {
            return base.Channel.GetDSPTemplatesWithWordAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSPTemplatesWithWord2Response CORSA72WSSoap.GetDSPTemplatesWithWord2(GetDSPTemplatesWithWord2Request request) {
            return base.Channel.GetDSPTemplatesWithWord2(request);
        }

        public System.Data.DataTable GetDSPTemplatesWithWord2(string SearchWords, bool IncludeExpired, out string LastError) {
            GetDSPTemplatesWithWord2Request inValue = new GetDSPTemplatesWithWord2Request();
            inValue.SearchWords = SearchWords;
            inValue.IncludeExpired = IncludeExpired;
            GetDSPTemplatesWithWord2Response retVal = ((CORSA72WSSoap)(this)).GetDSPTemplatesWithWord2(inValue);
            LastError = retVal.LastError;
            return retVal.GetDSPTemplatesWithWord2Result;
        }

        public System.Threading.Tasks.Task<GetDSPTemplatesWithWord2Response> GetDSPTemplatesWithWord2Async(GetDSPTemplatesWithWord2Request request) {
            return base.Channel.GetDSPTemplatesWithWord2Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSPTemplatesForWPRResponse CORSA72WSSoap.GetDSPTemplatesForWPR(GetDSPTemplatesForWPRRequest request) {
            return base.Channel.GetDSPTemplatesForWPR(request);
        }

        public System.Data.DataTable GetDSPTemplatesForWPR(string WPRCode, out string LastError) {
            GetDSPTemplatesForWPRRequest inValue = new GetDSPTemplatesForWPRRequest();
            inValue.WPRCode = WPRCode;
            GetDSPTemplatesForWPRResponse retVal = ((CORSA72WSSoap)(this)).GetDSPTemplatesForWPR(inValue);
            LastError = retVal.LastError;
            return retVal.GetDSPTemplatesForWPRResult;
        }

        public System.Threading.Tasks.Task<GetDSPTemplatesForWPRResponse> GetDSPTemplatesForWPRAsync(GetDSPTemplatesForWPRRequest request) {
            return base.Channel.GetDSPTemplatesForWPRAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSPTemplatesForWPR2Response CORSA72WSSoap.GetDSPTemplatesForWPR2(GetDSPTemplatesForWPR2Request request) {
            return base.Channel.GetDSPTemplatesForWPR2(request);
        }

        public System.Data.DataTable GetDSPTemplatesForWPR2(string WPRCode, bool IncludeExpired, out string LastError) {
            GetDSPTemplatesForWPR2Request inValue = new GetDSPTemplatesForWPR2Request();
            inValue.WPRCode = WPRCode;
            inValue.IncludeExpired = IncludeExpired;
            GetDSPTemplatesForWPR2Response retVal = ((CORSA72WSSoap)(this)).GetDSPTemplatesForWPR2(inValue);
            LastError = retVal.LastError;
            return retVal.GetDSPTemplatesForWPR2Result;
        }

        public System.Threading.Tasks.Task<GetDSPTemplatesForWPR2Response> GetDSPTemplatesForWPR2Async(GetDSPTemplatesForWPR2Request request) {
            return base.Channel.GetDSPTemplatesForWPR2Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSPTemplateObjectInfoResponse CORSA72WSSoap.GetDSPTemplateObjectInfo(GetDSPTemplateObjectInfoRequest request) {
            return base.Channel.GetDSPTemplateObjectInfo(request);
        }

        public System.Data.DataTable GetDSPTemplateObjectInfo(string TemplateID, out string LastError) {
            GetDSPTemplateObjectInfoRequest inValue = new GetDSPTemplateObjectInfoRequest();
            inValue.TemplateID = TemplateID;
            GetDSPTemplateObjectInfoResponse retVal = ((CORSA72WSSoap)(this)).GetDSPTemplateObjectInfo(inValue);
            LastError = retVal.LastError;
            return retVal.GetDSPTemplateObjectInfoResult;
        }

        public System.Threading.Tasks.Task<GetDSPTemplateObjectInfoResponse> GetDSPTemplateObjectInfoAsync(GetDSPTemplateObjectInfoRequest request) {
            return base.Channel.GetDSPTemplateObjectInfoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWPRListResponse CORSA72WSSoap.GetWPRList(GetWPRListRequest request) {
            return base.Channel.GetWPRList(request);
        }

        public System.Data.DataTable GetWPRList(bool isPersonal, out string LastError) {
            GetWPRListRequest inValue = new GetWPRListRequest();
            inValue.isPersonal = isPersonal;
            GetWPRListResponse retVal = ((CORSA72WSSoap)(this)).GetWPRList(inValue);
            LastError = retVal.LastError;
            return retVal.GetWPRListResult;
        }

        public System.Threading.Tasks.Task<GetWPRListResponse> GetWPRListAsync(GetWPRListRequest request) {
            return base.Channel.GetWPRListAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCopyHolderRelationTypesResponse CORSA72WSSoap.GetCopyHolderRelationTypes(GetCopyHolderRelationTypesRequest request) {
            return base.Channel.GetCopyHolderRelationTypes(request);
        }

        public System.Data.DataTable GetCopyHolderRelationTypes(out string LastError) {
            GetCopyHolderRelationTypesRequest inValue = new GetCopyHolderRelationTypesRequest();
            GetCopyHolderRelationTypesResponse retVal = ((CORSA72WSSoap)(this)).GetCopyHolderRelationTypes(inValue);
            LastError = retVal.LastError;
            return retVal.GetCopyHolderRelationTypesResult;
        }

        public System.Threading.Tasks.Task<GetCopyHolderRelationTypesResponse> GetCopyHolderRelationTypesAsync(GetCopyHolderRelationTypesRequest request) {
            return base.Channel.GetCopyHolderRelationTypesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModCopyHolderResponse CORSA72WSSoap.ModCopyHolder(ModCopyHolderRequest request) {
            return base.Channel.ModCopyHolder(request);
        }

        public bool ModCopyHolder(string ObjectID, string RelationType, string RelationID, bool MarkAsRead, bool SendEmail, out string LastError) {
            ModCopyHolderRequest inValue = new ModCopyHolderRequest();
            inValue.ObjectID = ObjectID;
            inValue.RelationType = RelationType;
            inValue.RelationID = RelationID;
            inValue.MarkAsRead = MarkAsRead;
            inValue.SendEmail = SendEmail;
            ModCopyHolderResponse retVal = ((CORSA72WSSoap)(this)).ModCopyHolder(inValue);
            LastError = retVal.LastError;
            return retVal.ModCopyHolderResult;
        }

        public System.Threading.Tasks.Task<ModCopyHolderResponse> ModCopyHolderAsync(ModCopyHolderRequest request) {
            return base.Channel.ModCopyHolderAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCopyHolderResponse CORSA72WSSoap.DeleteCopyHolder(DeleteCopyHolderRequest request) {
            return base.Channel.DeleteCopyHolder(request);
        }

        public bool DeleteCopyHolder(string ObjectID, string RelationType, string RelationID, out string LastError) {
            DeleteCopyHolderRequest inValue = new DeleteCopyHolderRequest();
            inValue.ObjectID = ObjectID;
            inValue.RelationType = RelationType;
            inValue.RelationID = RelationID;
            DeleteCopyHolderResponse retVal = ((CORSA72WSSoap)(this)).DeleteCopyHolder(inValue);
            LastError = retVal.LastError;
            return retVal.DeleteCopyHolderResult;
        }

        public System.Threading.Tasks.Task<DeleteCopyHolderResponse> DeleteCopyHolderAsync(DeleteCopyHolderRequest request) {
            return base.Channel.DeleteCopyHolderAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCopyHoldersResponse CORSA72WSSoap.GetCopyHolders(GetCopyHoldersRequest request) {
            return base.Channel.GetCopyHolders(request);
        }

        public System.Data.DataTable GetCopyHolders(string ObjectID, out string LastError) {
            GetCopyHoldersRequest inValue = new GetCopyHoldersRequest();
            inValue.ObjectID = ObjectID;
            GetCopyHoldersResponse retVal = ((CORSA72WSSoap)(this)).GetCopyHolders(inValue);
            LastError = retVal.LastError;
            return retVal.GetCopyHoldersResult;
        }

        public System.Threading.Tasks.Task<GetCopyHoldersResponse> GetCopyHoldersAsync(GetCopyHoldersRequest request) {
            return base.Channel.GetCopyHoldersAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetODMADocNameResponse CORSA72WSSoap.GetODMADocName(GetODMADocNameRequest request) {
            return base.Channel.GetODMADocName(request);
        }

        public byte[] GetODMADocName(string ObjectType, string ObjectID, string Version, string Extension, out string LastError) {
            GetODMADocNameRequest inValue = new GetODMADocNameRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.Version = Version;
            inValue.Extension = Extension;
            GetODMADocNameResponse retVal = ((CORSA72WSSoap)(this)).GetODMADocName(inValue);
            LastError = retVal.LastError;
            return retVal.GetODMADocNameResult;
        }

        public System.Threading.Tasks.Task<GetODMADocNameResponse> GetODMADocNameAsync(GetODMADocNameRequest request) {
            return base.Channel.GetODMADocNameAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTableContentResponse CORSA72WSSoap.GetTableContent(GetTableContentRequest request) {
            return base.Channel.GetTableContent(request);
        }

        public System.Data.DataTable GetTableContent(string TableName, out string LastError) {
            GetTableContentRequest inValue = new GetTableContentRequest();
            inValue.TableName = TableName;
            GetTableContentResponse retVal = ((CORSA72WSSoap)(this)).GetTableContent(inValue);
            LastError = retVal.LastError;
            return retVal.GetTableContentResult;
        }

        public System.Threading.Tasks.Task<GetTableContentResponse> GetTableContentAsync(GetTableContentRequest request) {
            return base.Channel.GetTableContentAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddSenderAddrResponse CORSA72WSSoap.AddSenderAddr(AddSenderAddrRequest request) {
            return base.Channel.AddSenderAddr(request);
        }

        public bool AddSenderAddr(string ObjectID, string AfzAanRelType, string AfzAanRelID, string AfzAanExtRelID, string RelationType, out string LastError) {
            AddSenderAddrRequest inValue = new AddSenderAddrRequest();
            inValue.ObjectID = ObjectID;
            inValue.AfzAanRelType = AfzAanRelType;
            inValue.AfzAanRelID = AfzAanRelID;
            inValue.AfzAanExtRelID = AfzAanExtRelID;
            inValue.RelationType = RelationType;
            AddSenderAddrResponse retVal = ((CORSA72WSSoap)(this)).AddSenderAddr(inValue);
            LastError = retVal.LastError;
            return retVal.AddSenderAddrResult;
        }

        public System.Threading.Tasks.Task<AddSenderAddrResponse> AddSenderAddrAsync(AddSenderAddrRequest request) {
            return base.Channel.AddSenderAddrAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DelSenderAddrResponse CORSA72WSSoap.DelSenderAddr(DelSenderAddrRequest request) {
            return base.Channel.DelSenderAddr(request);
        }

        public bool DelSenderAddr(string ObjectID, string AfzAanRelID, out string LastError) {
            DelSenderAddrRequest inValue = new DelSenderAddrRequest();
            inValue.ObjectID = ObjectID;
            inValue.AfzAanRelID = AfzAanRelID;
            DelSenderAddrResponse retVal = ((CORSA72WSSoap)(this)).DelSenderAddr(inValue);
            LastError = retVal.LastError;
            return retVal.DelSenderAddrResult;
        }

        public System.Threading.Tasks.Task<DelSenderAddrResponse> DelSenderAddrAsync(DelSenderAddrRequest request) {
            return base.Channel.DelSenderAddrAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseGetDocumentTypesResponse CORSA72WSSoap.CaseGetDocumentTypes(CaseGetDocumentTypesRequest request) {
            return base.Channel.CaseGetDocumentTypes(request);
        }

        public System.Data.DataTable CaseGetDocumentTypes(bool StartersOnly, out string LastError) {
            CaseGetDocumentTypesRequest inValue = new CaseGetDocumentTypesRequest();
            inValue.StartersOnly = StartersOnly;
            CaseGetDocumentTypesResponse retVal = ((CORSA72WSSoap)(this)).CaseGetDocumentTypes(inValue);
            LastError = retVal.LastError;
            return retVal.CaseGetDocumentTypesResult;
        }

        public System.Threading.Tasks.Task<CaseGetDocumentTypesResponse> CaseGetDocumentTypesAsync(CaseGetDocumentTypesRequest request) {
            return base.Channel.CaseGetDocumentTypesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseGetProcessListResponse CORSA72WSSoap.CaseGetProcessList(CaseGetProcessListRequest request) {
            return base.Channel.CaseGetProcessList(request);
        }

        public System.Data.DataTable CaseGetProcessList(out string LastError) {
            CaseGetProcessListRequest inValue = new CaseGetProcessListRequest();
            CaseGetProcessListResponse retVal = ((CORSA72WSSoap)(this)).CaseGetProcessList(inValue);
            LastError = retVal.LastError;
            return retVal.CaseGetProcessListResult;
        }

        public System.Threading.Tasks.Task<CaseGetProcessListResponse> CaseGetProcessListAsync(CaseGetProcessListRequest request) {
            return base.Channel.CaseGetProcessListAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseGetReferencesResponse CORSA72WSSoap.CaseGetReferences(CaseGetReferencesRequest request) {
            return base.Channel.CaseGetReferences(request);
        }

        public System.Data.DataTable CaseGetReferences(string CaseID, out string LastError) {
            CaseGetReferencesRequest inValue = new CaseGetReferencesRequest();
            inValue.CaseID = CaseID;
            CaseGetReferencesResponse retVal = ((CORSA72WSSoap)(this)).CaseGetReferences(inValue);
            LastError = retVal.LastError;
            return retVal.CaseGetReferencesResult;
        }

        public System.Threading.Tasks.Task<CaseGetReferencesResponse> CaseGetReferencesAsync(CaseGetReferencesRequest request) {
            return base.Channel.CaseGetReferencesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetModulesResponse CORSA72WSSoap.GetModules(GetModulesRequest request) {
            return base.Channel.GetModules(request);
        }

        public string GetModules(out string LastError) {
            GetModulesRequest inValue = new GetModulesRequest();
            GetModulesResponse retVal = ((CORSA72WSSoap)(this)).GetModules(inValue);
            LastError = retVal.LastError;
            return retVal.GetModulesResult;
        }

        public System.Threading.Tasks.Task<GetModulesResponse> GetModulesAsync(GetModulesRequest request) {
            return base.Channel.GetModulesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MergePersonResponse CORSA72WSSoap.MergePerson(MergePersonRequest request) {
            return base.Channel.MergePerson(request);
        }

        public bool MergePerson(string PersData1, string PersData2, out string LastError) {
            MergePersonRequest inValue = new MergePersonRequest();
            inValue.PersData1 = PersData1;
            inValue.PersData2 = PersData2;
            MergePersonResponse retVal = ((CORSA72WSSoap)(this)).MergePerson(inValue);
            LastError = retVal.LastError;
            return retVal.MergePersonResult;
        }

        public System.Threading.Tasks.Task<MergePersonResponse> MergePersonAsync(MergePersonRequest request) {
            return base.Channel.MergePersonAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MergePerson2Response CORSA72WSSoap.MergePerson2(MergePerson2Request request) {
            return base.Channel.MergePerson2(request);
        }
        
        public bool MergePerson2(string ObjectID1, string ObjectID2, out string LastError) {
            MergePerson2Request inValue = new MergePerson2Request();
            inValue.ObjectID1 = ObjectID1;
            inValue.ObjectID2 = ObjectID2;
            MergePerson2Response retVal = ((CORSA72WSSoap)(this)).MergePerson2(inValue);
            LastError = retVal.LastError;
            return retVal.MergePerson2Result;
        }

        public System.Threading.Tasks.Task<MergePerson2Response> MergePerson2Async(MergePerson2Request request) {
            return base.Channel.MergePerson2Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VarTabGetResponse CORSA72WSSoap.VarTabGet(VarTabGetRequest request) {
            return base.Channel.VarTabGet(request);
        }

        public bool VarTabGet(string ObjectType, string ObjectID, string TableID, int ScreenID, out int NumLines, out byte[] XMLTable, out string LockStamp, out string LastError) {
            VarTabGetRequest inValue = new VarTabGetRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.TableID = TableID;
            inValue.ScreenID = ScreenID;
            VarTabGetResponse retVal = ((CORSA72WSSoap)(this)).VarTabGet(inValue);
            NumLines = retVal.NumLines;
            XMLTable = retVal.XMLTable;
            LockStamp = retVal.LockStamp;
            LastError = retVal.LastError;
            return retVal.VarTabGetResult;
        }

        public System.Threading.Tasks.Task<VarTabGetResponse> VarTabGetAsync(VarTabGetRequest request) {
            return base.Channel.VarTabGetAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VarTabSetResponse CORSA72WSSoap.VarTabSet(VarTabSetRequest request) {
            return base.Channel.VarTabSet(request);
        }

        public bool VarTabSet(byte[] XMLTable, out string LineID, out string ColumnID, out string LastError) {
            VarTabSetRequest inValue = new VarTabSetRequest();
            inValue.XMLTable = XMLTable;
            VarTabSetResponse retVal = ((CORSA72WSSoap)(this)).VarTabSet(inValue);
            LineID = retVal.LineID;
            ColumnID = retVal.ColumnID;
            LastError = retVal.LastError;
            return retVal.VarTabSetResult;
        }

        public System.Threading.Tasks.Task<VarTabSetResponse> VarTabSetAsync(VarTabSetRequest request) {
            return base.Channel.VarTabSetAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSFileExtensionsResponse CORSA72WSSoap.GetDSFileExtensions(GetDSFileExtensionsRequest request) {
            return base.Channel.GetDSFileExtensions(request);
        }
        
        public bool GetDSFileExtensions(out string ExtensionPDF, out string ExtensionOCR, out string ExtensionTMB, out string LastError) {
            GetDSFileExtensionsRequest inValue = new GetDSFileExtensionsRequest();
            GetDSFileExtensionsResponse retVal = ((CORSA72WSSoap)(this)).GetDSFileExtensions(inValue);
            ExtensionPDF = retVal.ExtensionPDF;
            ExtensionOCR = retVal.ExtensionOCR;
            ExtensionTMB = retVal.ExtensionTMB;
            LastError = retVal.LastError;
            return retVal.GetDSFileExtensionsResult;
        }

        public System.Threading.Tasks.Task<GetDSFileExtensionsResponse> GetDSFileExtensionsAsync(GetDSFileExtensionsRequest request) {
            return base.Channel.GetDSFileExtensionsAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDSFileExtensions2Response CORSA72WSSoap.GetDSFileExtensions2(GetDSFileExtensions2Request request) {
            return base.Channel.GetDSFileExtensions2(request);
        }

        public bool GetDSFileExtensions2(out string ExtensionPDF, out string ExtensionOCR, out string ExtensionTMB, out string ExtensionAnonymised, out string LastError) {
            GetDSFileExtensions2Request inValue = new GetDSFileExtensions2Request();
            GetDSFileExtensions2Response retVal = ((CORSA72WSSoap)(this)).GetDSFileExtensions2(inValue);
            ExtensionPDF = retVal.ExtensionPDF;
            ExtensionOCR = retVal.ExtensionOCR;
            ExtensionTMB = retVal.ExtensionTMB;
            ExtensionAnonymised = retVal.ExtensionAnonymised;
            LastError = retVal.LastError;
            return retVal.GetDSFileExtensions2Result;
        }

        public System.Threading.Tasks.Task<GetDSFileExtensions2Response> GetDSFileExtensions2Async(GetDSFileExtensions2Request request) {
            return base.Channel.GetDSFileExtensions2Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFavouritesResponse CORSA72WSSoap.GetFavourites(GetFavouritesRequest request) {
            return base.Channel.GetFavourites(request);
        }

        public bool GetFavourites(GetFavourites_type Type, out System.Data.DataTable FavouritesResult, out string LastError) {
            GetFavouritesRequest inValue = new GetFavouritesRequest();
            inValue.Type = Type;
            GetFavouritesResponse retVal = ((CORSA72WSSoap)(this)).GetFavourites(inValue);
            FavouritesResult = retVal.FavouritesResult;
            LastError = retVal.LastError;
            return retVal.GetFavouritesResult;
        }

        public System.Threading.Tasks.Task<GetFavouritesResponse> GetFavouritesAsync(GetFavouritesRequest request) {
            return base.Channel.GetFavouritesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFavouriteContentsResponse CORSA72WSSoap.GetFavouriteContents(GetFavouriteContentsRequest request) {
            return base.Channel.GetFavouriteContents(request);
        }

        public bool GetFavouriteContents(string ObjectType, string NodeID, bool ReturnIDsOnly, int MaxResult, TypeValue[] ResultItems, string QueryLayoutId, out System.Data.DataTable FavouritesResult, out string LastError) {
            GetFavouriteContentsRequest inValue = new GetFavouriteContentsRequest();
            inValue.ObjectType = ObjectType;
            inValue.NodeID = NodeID;
            inValue.ReturnIDsOnly = ReturnIDsOnly;
            inValue.MaxResult = MaxResult;
            inValue.ResultItems = ResultItems;
            inValue.QueryLayoutId = QueryLayoutId;
            GetFavouriteContentsResponse retVal = ((CORSA72WSSoap)(this)).GetFavouriteContents(inValue);
            FavouritesResult = retVal.FavouritesResult;
            LastError = retVal.LastError;
            return retVal.GetFavouriteContentsResult;
        }

        public System.Threading.Tasks.Task<GetFavouriteContentsResponse> GetFavouriteContentsAsync(GetFavouriteContentsRequest request) {
            return base.Channel.GetFavouriteContentsAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddPermitResponse CORSA72WSSoap.AddPermit(AddPermitRequest request) {
            return base.Channel.AddPermit(request);
        }

        public bool AddPermit(string ObjectType, string ObjectID, string UserID, bool Modify, string DateTo, out string LastError) {
            AddPermitRequest inValue = new AddPermitRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.UserID = UserID;
            inValue.Modify = Modify;
            inValue.DateTo = DateTo;
            AddPermitResponse retVal = ((CORSA72WSSoap)(this)).AddPermit(inValue);
            LastError = retVal.LastError;
            return retVal.AddPermitResult;
        }

        public System.Threading.Tasks.Task<AddPermitResponse> AddPermitAsync(AddPermitRequest request) {
            return base.Channel.AddPermitAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePermitResponse CORSA72WSSoap.DeletePermit(DeletePermitRequest request) {
            return base.Channel.DeletePermit(request);
        }

        public bool DeletePermit(string ObjectType, string ObjectID, string UserID, out string LastError) {
            DeletePermitRequest inValue = new DeletePermitRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.UserID = UserID;
            DeletePermitResponse retVal = ((CORSA72WSSoap)(this)).DeletePermit(inValue);
            LastError = retVal.LastError;
            return retVal.DeletePermitResult;
        }

        public System.Threading.Tasks.Task<DeletePermitResponse> DeletePermitAsync(DeletePermitRequest request) {
            return base.Channel.DeletePermitAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFileVersionListResponse CORSA72WSSoap.GetFileVersionList(GetFileVersionListRequest request) {
            return base.Channel.GetFileVersionList(request);
        }

        public System.Data.DataTable GetFileVersionList(string ObjectType, string ObjectID, out string LastError) {
            GetFileVersionListRequest inValue = new GetFileVersionListRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            GetFileVersionListResponse retVal = ((CORSA72WSSoap)(this)).GetFileVersionList(inValue);
            LastError = retVal.LastError;
            return retVal.GetFileVersionListResult;
        }

        public System.Threading.Tasks.Task<GetFileVersionListResponse> GetFileVersionListAsync(GetFileVersionListRequest request) {
            return base.Channel.GetFileVersionListAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRepositoriesResponse CORSA72WSSoap.GetRepositories(GetRepositoriesRequest request) {
            return base.Channel.GetRepositories(request);
        }

        public bool GetRepositories(out System.Data.DataTable RepositoriesTable, out string LastError) {
            GetRepositoriesRequest inValue = new GetRepositoriesRequest();
            GetRepositoriesResponse retVal = ((CORSA72WSSoap)(this)).GetRepositories(inValue);
            RepositoriesTable = retVal.RepositoriesTable;
            LastError = retVal.LastError;
            return retVal.GetRepositoriesResult;
        }

        public System.Threading.Tasks.Task<GetRepositoriesResponse> GetRepositoriesAsync(GetRepositoriesRequest request) {
            return base.Channel.GetRepositoriesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRepositoryInfoResponse CORSA72WSSoap.GetRepositoryInfo(GetRepositoryInfoRequest request) {
            return base.Channel.GetRepositoryInfo(request);
        }

        public bool GetRepositoryInfo(long RepositoryID, out System.Data.DataTable RepositoryInfoTable, out string LastError) {
            GetRepositoryInfoRequest inValue = new GetRepositoryInfoRequest();
            inValue.RepositoryID = RepositoryID;
            GetRepositoryInfoResponse retVal = ((CORSA72WSSoap)(this)).GetRepositoryInfo(inValue);
            RepositoryInfoTable = retVal.RepositoryInfoTable;
            LastError = retVal.LastError;
            return retVal.GetRepositoryInfoResult;
        }
        
        public System.Threading.Tasks.Task<GetRepositoryInfoResponse> GetRepositoryInfoAsync(GetRepositoryInfoRequest request) {
            return base.Channel.GetRepositoryInfoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetContentChangesResponse CORSA72WSSoap.GetContentChanges(GetContentChangesRequest request) {
            return base.Channel.GetContentChanges(request);
        }
        
        public bool GetContentChanges(long RepositoryID, long TokenID, int MaxItems, bool IncludePropInfo, out System.Data.DataTable ContentChangesTable, out bool HasMoreItems, out long LatestChangeLogToken, out string LastError) {
            GetContentChangesRequest inValue = new GetContentChangesRequest();
            inValue.RepositoryID = RepositoryID;
            inValue.TokenID = TokenID;
            inValue.MaxItems = MaxItems;
            inValue.IncludePropInfo = IncludePropInfo;
            GetContentChangesResponse retVal = ((CORSA72WSSoap)(this)).GetContentChanges(inValue);
            ContentChangesTable = retVal.ContentChangesTable;
            HasMoreItems = retVal.HasMoreItems;
            LatestChangeLogToken = retVal.LatestChangeLogToken;
            LastError = retVal.LastError;
            return retVal.GetContentChangesResult;
        }
        
        public System.Threading.Tasks.Task<GetContentChangesResponse> GetContentChangesAsync(GetContentChangesRequest request) {
            return base.Channel.GetContentChangesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateIdResponse CORSA72WSSoap.GenerateId(GenerateIdRequest request) {
            return base.Channel.GenerateId(request);
        }
        
        public bool GenerateId(CMIS_IdType TypeId, out string Id, out string LastError) {
            GenerateIdRequest inValue = new GenerateIdRequest();
            inValue.TypeId = TypeId;
            GenerateIdResponse retVal = ((CORSA72WSSoap)(this)).GenerateId(inValue);
            Id = retVal.Id;
            LastError = retVal.LastError;
            return retVal.GenerateIdResult;
        }
        
        public System.Threading.Tasks.Task<GenerateIdResponse> GenerateIdAsync(GenerateIdRequest request) {
            return base.Channel.GenerateIdAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSignatureResponse CORSA72WSSoap.GetSignature(GetSignatureRequest request) {
            return base.Channel.GetSignature(request);
        }
        
        public bool GetSignature(string EmployeeID, GetSignature_type SigType, out byte[] Signature, out string Extension, out string LastError) {
            GetSignatureRequest inValue = new GetSignatureRequest();
            inValue.EmployeeID = EmployeeID;
            inValue.SigType = SigType;
            GetSignatureResponse retVal = ((CORSA72WSSoap)(this)).GetSignature(inValue);
            Signature = retVal.Signature;
            Extension = retVal.Extension;
            LastError = retVal.LastError;
            return retVal.GetSignatureResult;
        }
        
        public System.Threading.Tasks.Task<GetSignatureResponse> GetSignatureAsync(GetSignatureRequest request) {
            return base.Channel.GetSignatureAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseConnectDocumentTypeResponse CORSA72WSSoap.CaseConnectDocumentType(CaseConnectDocumentTypeRequest request) {
            return base.Channel.CaseConnectDocumentType(request);
        }

        public bool CaseConnectDocumentType(string DocumentID, string DocTypeID, string CaseID, string ObjectType, string ObjectID, bool ProcessSysSteps, out string StartedCaseID, out string LastError) {
            CaseConnectDocumentTypeRequest inValue = new CaseConnectDocumentTypeRequest();
            inValue.DocumentID = DocumentID;
            inValue.DocTypeID = DocTypeID;
            inValue.CaseID = CaseID;
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.ProcessSysSteps = ProcessSysSteps;
            CaseConnectDocumentTypeResponse retVal = ((CORSA72WSSoap)(this)).CaseConnectDocumentType(inValue);
            StartedCaseID = retVal.StartedCaseID;
            LastError = retVal.LastError;
            return retVal.CaseConnectDocumentTypeResult;
        }

        public System.Threading.Tasks.Task<CaseConnectDocumentTypeResponse> CaseConnectDocumentTypeAsync(CaseConnectDocumentTypeRequest request) {
            return base.Channel.CaseConnectDocumentTypeAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEmployeeInformationResponse CORSA72WSSoap.GetEmployeeInformation(GetEmployeeInformationRequest request) {
            return base.Channel.GetEmployeeInformation(request);
        }

        public bool GetEmployeeInformation(string EmployeeID, string[] Fields, out NameValue[] EmployeeInformation, out string LastError) {
            GetEmployeeInformationRequest inValue = new GetEmployeeInformationRequest();
            inValue.EmployeeID = EmployeeID;
            inValue.Fields = Fields;
            GetEmployeeInformationResponse retVal = ((CORSA72WSSoap)(this)).GetEmployeeInformation(inValue);
            EmployeeInformation = retVal.EmployeeInformation;
            LastError = retVal.LastError;
            return retVal.GetEmployeeInformationResult;
        }

        public System.Threading.Tasks.Task<GetEmployeeInformationResponse> GetEmployeeInformationAsync(GetEmployeeInformationRequest request) {
            return base.Channel.GetEmployeeInformationAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetObjectMemoResponse CORSA72WSSoap.SetObjectMemo(SetObjectMemoRequest request) {
            return base.Channel.SetObjectMemo(request);
        }

        public bool SetObjectMemo(string ObjectType, string ObjectID, string MemoText, out string LastError) {
            SetObjectMemoRequest inValue = new SetObjectMemoRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.MemoText = MemoText;
            SetObjectMemoResponse retVal = ((CORSA72WSSoap)(this)).SetObjectMemo(inValue);
            LastError = retVal.LastError;
            return retVal.SetObjectMemoResult;
        }

        public System.Threading.Tasks.Task<SetObjectMemoResponse> SetObjectMemoAsync(SetObjectMemoRequest request) {
            return base.Channel.SetObjectMemoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObjectMemoResponse CORSA72WSSoap.GetObjectMemo(GetObjectMemoRequest request) {
            return base.Channel.GetObjectMemo(request);
        }

        public bool GetObjectMemo(string ObjectType, string ObjectID, out string MemoText, out bool SecureMemo, out string LastError) {
            GetObjectMemoRequest inValue = new GetObjectMemoRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            GetObjectMemoResponse retVal = ((CORSA72WSSoap)(this)).GetObjectMemo(inValue);
            MemoText = retVal.MemoText;
            SecureMemo = retVal.SecureMemo;
            LastError = retVal.LastError;
            return retVal.GetObjectMemoResult;
        }

        public System.Threading.Tasks.Task<GetObjectMemoResponse> GetObjectMemoAsync(GetObjectMemoRequest request) {
            return base.Channel.GetObjectMemoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseGetInfoResponse CORSA72WSSoap.CaseGetInfo(CaseGetInfoRequest request) {
            return base.Channel.CaseGetInfo(request);
        }

        public bool CaseGetInfo(string CaseID, out NameValue[] CaseInfo, out string LastError) {
            CaseGetInfoRequest inValue = new CaseGetInfoRequest();
            inValue.CaseID = CaseID;
            CaseGetInfoResponse retVal = ((CORSA72WSSoap)(this)).CaseGetInfo(inValue);
            CaseInfo = retVal.CaseInfo;
            LastError = retVal.LastError;
            return retVal.CaseGetInfoResult;
        }
        
        public System.Threading.Tasks.Task<CaseGetInfoResponse> CaseGetInfoAsync(CaseGetInfoRequest request) {
            return base.Channel.CaseGetInfoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseGetStepInfoResponse CORSA72WSSoap.CaseGetStepInfo(CaseGetStepInfoRequest request) {
            return base.Channel.CaseGetStepInfo(request);
        }

        public bool CaseGetStepInfo(string CaseID, int StepID, out NameValue[] StepInfo, out string LastError) {
            CaseGetStepInfoRequest inValue = new CaseGetStepInfoRequest();
            inValue.CaseID = CaseID;
            inValue.StepID = StepID;
            CaseGetStepInfoResponse retVal = ((CORSA72WSSoap)(this)).CaseGetStepInfo(inValue);
            StepInfo = retVal.StepInfo;
            LastError = retVal.LastError;
            return retVal.CaseGetStepInfoResult;
        }
        
        public System.Threading.Tasks.Task<CaseGetStepInfoResponse> CaseGetStepInfoAsync(CaseGetStepInfoRequest request) {
            return base.Channel.CaseGetStepInfoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSOLRXMLResponse CORSA72WSSoap.GetSOLRXML(GetSOLRXMLRequest request) {
            return base.Channel.GetSOLRXML(request);
        }

        public string GetSOLRXML(string ObjectType, string ObjectID, out string LastError) {
            GetSOLRXMLRequest inValue = new GetSOLRXMLRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            GetSOLRXMLResponse retVal = ((CORSA72WSSoap)(this)).GetSOLRXML(inValue);
            LastError = retVal.LastError;
            return retVal.GetSOLRXMLResult;
        }

        public System.Threading.Tasks.Task<GetSOLRXMLResponse> GetSOLRXMLAsync(GetSOLRXMLRequest request) {
            return base.Channel.GetSOLRXMLAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFullTextQueueResponse CORSA72WSSoap.GetFullTextQueue(GetFullTextQueueRequest request) {
            return base.Channel.GetFullTextQueue(request);
        }
        
        public System.Data.DataTable GetFullTextQueue(int BatchSize, out string LastError) {
            GetFullTextQueueRequest inValue = new GetFullTextQueueRequest();
            inValue.BatchSize = BatchSize;
            GetFullTextQueueResponse retVal = ((CORSA72WSSoap)(this)).GetFullTextQueue(inValue);
            LastError = retVal.LastError;
            return retVal.GetFullTextQueueResult;
        }
        
        public System.Threading.Tasks.Task<GetFullTextQueueResponse> GetFullTextQueueAsync(GetFullTextQueueRequest request) {
            return base.Channel.GetFullTextQueueAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddRECityResponse CORSA72WSSoap.AddRECity(AddRECityRequest request) {
            return base.Channel.AddRECity(request);
        }

        public bool AddRECity(string City, out string LastError) {
            AddRECityRequest inValue = new AddRECityRequest();
            inValue.City = City;
            AddRECityResponse retVal = ((CORSA72WSSoap)(this)).AddRECity(inValue);
            LastError = retVal.LastError;
            return retVal.AddRECityResult;
        }
        
        public System.Threading.Tasks.Task<AddRECityResponse> AddRECityAsync(AddRECityRequest request) {
            return base.Channel.AddRECityAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddREStreetResponse CORSA72WSSoap.AddREStreet(AddREStreetRequest request) {
            return base.Channel.AddREStreet(request);
        }

        public bool AddREStreet(string City, string Street, out string LastError) {
            AddREStreetRequest inValue = new AddREStreetRequest();
            inValue.City = City;
            inValue.Street = Street;
            AddREStreetResponse retVal = ((CORSA72WSSoap)(this)).AddREStreet(inValue);
            LastError = retVal.LastError;
            return retVal.AddREStreetResult;
        }

        public System.Threading.Tasks.Task<AddREStreetResponse> AddREStreetAsync(AddREStreetRequest request) {
            return base.Channel.AddREStreetAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModRECityResponse CORSA72WSSoap.ModRECity(ModRECityRequest request) {
            return base.Channel.ModRECity(request);
        }

        public bool ModRECity(string OldCity, string NewCity, out string LastError) {
            ModRECityRequest inValue = new ModRECityRequest();
            inValue.OldCity = OldCity;
            inValue.NewCity = NewCity;
            ModRECityResponse retVal = ((CORSA72WSSoap)(this)).ModRECity(inValue);
            LastError = retVal.LastError;
            return retVal.ModRECityResult;
        }

        public System.Threading.Tasks.Task<ModRECityResponse> ModRECityAsync(ModRECityRequest request) {
            return base.Channel.ModRECityAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModREStreetResponse CORSA72WSSoap.ModREStreet(ModREStreetRequest request) {
            return base.Channel.ModREStreet(request);
        }

        public bool ModREStreet(string City, string OldStreet, string NewStreet, out string LastError) {
            ModREStreetRequest inValue = new ModREStreetRequest();
            inValue.City = City;
            inValue.OldStreet = OldStreet;
            inValue.NewStreet = NewStreet;
            ModREStreetResponse retVal = ((CORSA72WSSoap)(this)).ModREStreet(inValue);
            LastError = retVal.LastError;
            return retVal.ModREStreetResult;
        }
        
        public System.Threading.Tasks.Task<ModREStreetResponse> ModREStreetAsync(ModREStreetRequest request) {
            return base.Channel.ModREStreetAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ElemenzGetStructureResponse CORSA72WSSoap.ElemenzGetStructure(ElemenzGetStructureRequest request) {
            return base.Channel.ElemenzGetStructure(request);
        }

        public System.Data.DataTable ElemenzGetStructure(out string LastError) {
            ElemenzGetStructureRequest inValue = new ElemenzGetStructureRequest();
            ElemenzGetStructureResponse retVal = ((CORSA72WSSoap)(this)).ElemenzGetStructure(inValue);
            LastError = retVal.LastError;
            return retVal.ElemenzGetStructureResult;
        }

        public System.Threading.Tasks.Task<ElemenzGetStructureResponse> ElemenzGetStructureAsync(ElemenzGetStructureRequest request) {
            return base.Channel.ElemenzGetStructureAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ElemenzGetDeletedObjectsResponse CORSA72WSSoap.ElemenzGetDeletedObjects(ElemenzGetDeletedObjectsRequest request) {
            return base.Channel.ElemenzGetDeletedObjects(request);
        }

        public System.Data.DataTable ElemenzGetDeletedObjects(string DateFrom, out string LastError) {
            ElemenzGetDeletedObjectsRequest inValue = new ElemenzGetDeletedObjectsRequest();
            inValue.DateFrom = DateFrom;
            ElemenzGetDeletedObjectsResponse retVal = ((CORSA72WSSoap)(this)).ElemenzGetDeletedObjects(inValue);
            LastError = retVal.LastError;
            return retVal.ElemenzGetDeletedObjectsResult;
        }

        public System.Threading.Tasks.Task<ElemenzGetDeletedObjectsResponse> ElemenzGetDeletedObjectsAsync(ElemenzGetDeletedObjectsRequest request) {
            return base.Channel.ElemenzGetDeletedObjectsAsync(request);
        }

        public string GetUserName() {
            return base.Channel.GetUserName();
        }

        public System.Threading.Tasks.Task<string> GetUserNameAsync() {
            return base.Channel.GetUserNameAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObjectConfidentialitiesResponse CORSA72WSSoap.GetObjectConfidentialities(GetObjectConfidentialitiesRequest request) {
            return base.Channel.GetObjectConfidentialities(request);
        }

        public bool GetObjectConfidentialities(string ObjectType, string ObjectID, out NameValue[] Confidentialities, out string LastError) {
            GetObjectConfidentialitiesRequest inValue = new GetObjectConfidentialitiesRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            GetObjectConfidentialitiesResponse retVal = ((CORSA72WSSoap)(this)).GetObjectConfidentialities(inValue);
            Confidentialities = retVal.Confidentialities;
            LastError = retVal.LastError;
            return retVal.GetObjectConfidentialitiesResult;
        }

        public System.Threading.Tasks.Task<GetObjectConfidentialitiesResponse> GetObjectConfidentialitiesAsync(GetObjectConfidentialitiesRequest request) {
            return base.Channel.GetObjectConfidentialitiesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPersonsInOrganisationResponse CORSA72WSSoap.GetPersonsInOrganisation(GetPersonsInOrganisationRequest request) {
            return base.Channel.GetPersonsInOrganisation(request);
        }

        public System.Data.DataTable GetPersonsInOrganisation(string ObjectID, out string LastError) {
            GetPersonsInOrganisationRequest inValue = new GetPersonsInOrganisationRequest();
            inValue.ObjectID = ObjectID;
            GetPersonsInOrganisationResponse retVal = ((CORSA72WSSoap)(this)).GetPersonsInOrganisation(inValue);
            LastError = retVal.LastError;
            return retVal.GetPersonsInOrganisationResult;
        }

        public System.Threading.Tasks.Task<GetPersonsInOrganisationResponse> GetPersonsInOrganisationAsync(GetPersonsInOrganisationRequest request) {
            return base.Channel.GetPersonsInOrganisationAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEmployeesResponse CORSA72WSSoap.GetEmployees(GetEmployeesRequest request) {
            return base.Channel.GetEmployees(request);
        }

        public System.Data.DataTable GetEmployees(GetEmployees_Status Status, out string LastError) {
            GetEmployeesRequest inValue = new GetEmployeesRequest();
            inValue.Status = Status;
            GetEmployeesResponse retVal = ((CORSA72WSSoap)(this)).GetEmployees(inValue);
            LastError = retVal.LastError;
            return retVal.GetEmployeesResult;
        }

        public System.Threading.Tasks.Task<GetEmployeesResponse> GetEmployeesAsync(GetEmployeesRequest request) {
            return base.Channel.GetEmployeesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEmployeeByEmailResponse CORSA72WSSoap.GetEmployeeByEmail(GetEmployeeByEmailRequest request) {
            return base.Channel.GetEmployeeByEmail(request);
        }

        public bool GetEmployeeByEmail(string Email, out NameValue[] Employees, out string LastError) {
            GetEmployeeByEmailRequest inValue = new GetEmployeeByEmailRequest();
            inValue.Email = Email;
            GetEmployeeByEmailResponse retVal = ((CORSA72WSSoap)(this)).GetEmployeeByEmail(inValue);
            Employees = retVal.Employees;
            LastError = retVal.LastError;
            return retVal.GetEmployeeByEmailResult;
        }

        public System.Threading.Tasks.Task<GetEmployeeByEmailResponse> GetEmployeeByEmailAsync(GetEmployeeByEmailRequest request) {
            return base.Channel.GetEmployeeByEmailAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObjectGuidResponse CORSA72WSSoap.GetObjectGuid(GetObjectGuidRequest request) {
            return base.Channel.GetObjectGuid(request);
        }

        public string GetObjectGuid(string ObjectType, string ObjectID, out string LastError) {
            GetObjectGuidRequest inValue = new GetObjectGuidRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            GetObjectGuidResponse retVal = ((CORSA72WSSoap)(this)).GetObjectGuid(inValue);
            LastError = retVal.LastError;
            return retVal.GetObjectGuidResult;
        }

        public System.Threading.Tasks.Task<GetObjectGuidResponse> GetObjectGuidAsync(GetObjectGuidRequest request) {
            return base.Channel.GetObjectGuidAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetWhoStufAddressResponse CORSA72WSSoap.SetWhoStufAddress(SetWhoStufAddressRequest request) {
            return base.Channel.SetWhoStufAddress(request);
        }

        public bool SetWhoStufAddress(string ObjectType, string ObjectID, Who_AddressType AddressType, NameValue[] FieldValues, out string LastError) {
            SetWhoStufAddressRequest inValue = new SetWhoStufAddressRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.AddressType = AddressType;
            inValue.FieldValues = FieldValues;
            SetWhoStufAddressResponse retVal = ((CORSA72WSSoap)(this)).SetWhoStufAddress(inValue);
            LastError = retVal.LastError;
            return retVal.SetWhoStufAddressResult;
        }
        
        public System.Threading.Tasks.Task<SetWhoStufAddressResponse> SetWhoStufAddressAsync(SetWhoStufAddressRequest request) {
            return base.Channel.SetWhoStufAddressAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MergeOrganisationResponse CORSA72WSSoap.MergeOrganisation(MergeOrganisationRequest request) {
            return base.Channel.MergeOrganisation(request);
        }

        public bool MergeOrganisation(string ObjectID1, string ObjectID2, out string LastError) {
            MergeOrganisationRequest inValue = new MergeOrganisationRequest();
            inValue.ObjectID1 = ObjectID1;
            inValue.ObjectID2 = ObjectID2;
            MergeOrganisationResponse retVal = ((CORSA72WSSoap)(this)).MergeOrganisation(inValue);
            LastError = retVal.LastError;
            return retVal.MergeOrganisationResult;
        }

        public System.Threading.Tasks.Task<MergeOrganisationResponse> MergeOrganisationAsync(MergeOrganisationRequest request) {
            return base.Channel.MergeOrganisationAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProcessStufDCRResultResponse CORSA72WSSoap.ProcessStufDCRResult(ProcessStufDCRResultRequest request) {
            return base.Channel.ProcessStufDCRResult(request);
        }

        public bool ProcessStufDCRResult(string ObjectID, string JobID, NameValue[] FieldValues, string JobStatus, string JobMessage, out string LastError) {
            ProcessStufDCRResultRequest inValue = new ProcessStufDCRResultRequest();
            inValue.ObjectID = ObjectID;
            inValue.JobID = JobID;
            inValue.FieldValues = FieldValues;
            inValue.JobStatus = JobStatus;
            inValue.JobMessage = JobMessage;
            ProcessStufDCRResultResponse retVal = ((CORSA72WSSoap)(this)).ProcessStufDCRResult(inValue);
            LastError = retVal.LastError;
            return retVal.ProcessStufDCRResultResult;
        }

        public System.Threading.Tasks.Task<ProcessStufDCRResultResponse> ProcessStufDCRResultAsync(ProcessStufDCRResultRequest request) {
            return base.Channel.ProcessStufDCRResultAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaAgendaItemResponse CORSA72WSSoap.CreateMetaAgendaItem(CreateMetaAgendaItemRequest request) {
            return base.Channel.CreateMetaAgendaItem(request);
        }

        public bool CreateMetaAgendaItem(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues, out string NewObjectID, out string LastError) {
            CreateMetaAgendaItemRequest inValue = new CreateMetaAgendaItemRequest();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.CheckValues = CheckValues;
            CreateMetaAgendaItemResponse retVal = ((CORSA72WSSoap)(this)).CreateMetaAgendaItem(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaAgendaItemResult;
        }

        public System.Threading.Tasks.Task<CreateMetaAgendaItemResponse> CreateMetaAgendaItemAsync(CreateMetaAgendaItemRequest request) {
            return base.Channel.CreateMetaAgendaItemAsync(request);
        }

        public string About() {
            return base.Channel.About();
        }

        public System.Threading.Tasks.Task<string> AboutAsync() {
            return base.Channel.AboutAsync();
        }

        public string LastErrorMessage() {
            return base.Channel.LastErrorMessage();
        }

        public System.Threading.Tasks.Task<string> LastErrorMessageAsync() {
            return base.Channel.LastErrorMessageAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectResponse CORSA72WSSoap.Connect(ConnectRequest request) {
            return base.Channel.Connect(request);
        }

        public bool Connect(string ApplicationID, string ConnectionID, string UserName, string Password, bool EncodedPass, out string LastError) {
            ConnectRequest inValue = new ConnectRequest();
            inValue.ApplicationID = ApplicationID;
            inValue.ConnectionID = ConnectionID;
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.EncodedPass = EncodedPass;
            ConnectResponse retVal = ((CORSA72WSSoap)(this)).Connect(inValue);
            LastError = retVal.LastError;
            return retVal.ConnectResult;
        }

        public System.Threading.Tasks.Task<ConnectResponse> ConnectAsync(ConnectRequest request) {
            return base.Channel.ConnectAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectAsResponse CORSA72WSSoap.ConnectAs(ConnectAsRequest request) {
            return base.Channel.ConnectAs(request);
        }

        public bool ConnectAs(string ApplicationID, string ConnectionID, string UserName, string Password, bool EncodedPass, string LoginAsUser, out string LastError) {
            ConnectAsRequest inValue = new ConnectAsRequest();
            inValue.ApplicationID = ApplicationID;
            inValue.ConnectionID = ConnectionID;
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.EncodedPass = EncodedPass;
            inValue.LoginAsUser = LoginAsUser;
            ConnectAsResponse retVal = ((CORSA72WSSoap)(this)).ConnectAs(inValue);
            LastError = retVal.LastError;
            return retVal.ConnectAsResult;
        }

        public System.Threading.Tasks.Task<ConnectAsResponse> ConnectAsAsync(ConnectAsRequest request) {
            return base.Channel.ConnectAsAsync(request);
        }

        public bool Disconnect() {
            return base.Channel.Disconnect();
        }

        public System.Threading.Tasks.Task<bool> DisconnectAsync() {
            return base.Channel.DisconnectAsync();
        }

        public bool Connected() {
            return base.Channel.Connected();
        }

        public System.Threading.Tasks.Task<bool> ConnectedAsync() {
            return base.Channel.ConnectedAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModPasswordResponse CORSA72WSSoap.ModPassword(ModPasswordRequest request) {
            return base.Channel.ModPassword(request);
        }

        public bool ModPassword(string NewPassword, out string LastError) {
            ModPasswordRequest inValue = new ModPasswordRequest();
            inValue.NewPassword = NewPassword;
            ModPasswordResponse retVal = ((CORSA72WSSoap)(this)).ModPassword(inValue);
            LastError = retVal.LastError;
            return retVal.ModPasswordResult;
        }

        public System.Threading.Tasks.Task<ModPasswordResponse> ModPasswordAsync(ModPasswordRequest request) {
            return base.Channel.ModPasswordAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetConfidentialitiesResponse CORSA72WSSoap.GetConfidentialities(GetConfidentialitiesRequest request) {
            return base.Channel.GetConfidentialities(request);
        }

        public IdDescription[] GetConfidentialities(out string LastError) {
            GetConfidentialitiesRequest inValue = new GetConfidentialitiesRequest();
            GetConfidentialitiesResponse retVal = ((CORSA72WSSoap)(this)).GetConfidentialities(inValue);
            LastError = retVal.LastError;
            return retVal.GetConfidentialitiesResult;
        }

        public System.Threading.Tasks.Task<GetConfidentialitiesResponse> GetConfidentialitiesAsync(GetConfidentialitiesRequest request) {
            return base.Channel.GetConfidentialitiesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObjectKindsResponse CORSA72WSSoap.GetObjectKinds(GetObjectKindsRequest request) {
            return base.Channel.GetObjectKinds(request);
        }

        public IdDescription[] GetObjectKinds(string ObjectType, bool RegistrationOnly, bool DSSupportOnly, out string LastError) {
            GetObjectKindsRequest inValue = new GetObjectKindsRequest();
            inValue.ObjectType = ObjectType;
            inValue.RegistrationOnly = RegistrationOnly;
            inValue.DSSupportOnly = DSSupportOnly;
            GetObjectKindsResponse retVal = ((CORSA72WSSoap)(this)).GetObjectKinds(inValue);
            LastError = retVal.LastError;
            return retVal.GetObjectKindsResult;
        }

        public System.Threading.Tasks.Task<GetObjectKindsResponse> GetObjectKindsAsync(GetObjectKindsRequest request) {
            return base.Channel.GetObjectKindsAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObjectToObjectRelationResponse CORSA72WSSoap.GetObjectToObjectRelation(GetObjectToObjectRelationRequest request) {
            return base.Channel.GetObjectToObjectRelation(request);
        }

        public IdDescription[] GetObjectToObjectRelation(string ObjectType1, string ObjectID1, string ObjectType2, string ObjectID2, out string LastError) {
            GetObjectToObjectRelationRequest inValue = new GetObjectToObjectRelationRequest();
            inValue.ObjectType1 = ObjectType1;
            inValue.ObjectID1 = ObjectID1;
            inValue.ObjectType2 = ObjectType2;
            inValue.ObjectID2 = ObjectID2;
            GetObjectToObjectRelationResponse retVal = ((CORSA72WSSoap)(this)).GetObjectToObjectRelation(inValue);
            LastError = retVal.LastError;
            return retVal.GetObjectToObjectRelationResult;
        }

        public System.Threading.Tasks.Task<GetObjectToObjectRelationResponse> GetObjectToObjectRelationAsync(GetObjectToObjectRelationRequest request) {
            return base.Channel.GetObjectToObjectRelationAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaDocumentResponse CORSA72WSSoap.CreateMetaDocument(CreateMetaDocumentRequest request) {
            return base.Channel.CreateMetaDocument(request);
        }
        
        public bool CreateMetaDocument(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID, out string NewObjectID, out string LastError) {
            CreateMetaDocumentRequest inValue = new CreateMetaDocumentRequest();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.DuplicateID = DuplicateID;
            inValue.DSPTemplateID = DSPTemplateID;
            CreateMetaDocumentResponse retVal = ((CORSA72WSSoap)(this)).CreateMetaDocument(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaDocumentResult;
        }

        public System.Threading.Tasks.Task<CreateMetaDocumentResponse> CreateMetaDocumentAsync(CreateMetaDocumentRequest request) {
            return base.Channel.CreateMetaDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaDocument2Response CORSA72WSSoap.CreateMetaDocument2(CreateMetaDocument2Request request) {
            return base.Channel.CreateMetaDocument2(request);
        }
        
        public bool CreateMetaDocument2(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID, string WhoObjectType, string WhoSearchValue, out string NewObjectID, out string LastError) {
            CreateMetaDocument2Request inValue = new CreateMetaDocument2Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.DuplicateID = DuplicateID;
            inValue.DSPTemplateID = DSPTemplateID;
            inValue.WhoObjectType = WhoObjectType;
            inValue.WhoSearchValue = WhoSearchValue;
            CreateMetaDocument2Response retVal = ((CORSA72WSSoap)(this)).CreateMetaDocument2(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaDocument2Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaDocument2Response> CreateMetaDocument2Async(CreateMetaDocument2Request request) {
            return base.Channel.CreateMetaDocument2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaDocument3Response CORSA72WSSoap.CreateMetaDocument3(CreateMetaDocument3Request request) {
            return base.Channel.CreateMetaDocument3(request);
        }
        
        public bool CreateMetaDocument3(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues, out string NewObjectID, out string LastError) {
            CreateMetaDocument3Request inValue = new CreateMetaDocument3Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.DuplicateID = DuplicateID;
            inValue.DSPTemplateID = DSPTemplateID;
            inValue.WhoObjectType = WhoObjectType;
            inValue.WhoSearchValue = WhoSearchValue;
            inValue.WhoFieldValues = WhoFieldValues;
            inValue.WhoReferenceValues = WhoReferenceValues;
            CreateMetaDocument3Response retVal = ((CORSA72WSSoap)(this)).CreateMetaDocument3(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaDocument3Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaDocument3Response> CreateMetaDocument3Async(CreateMetaDocument3Request request) {
            return base.Channel.CreateMetaDocument3Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaDocument4Response CORSA72WSSoap.CreateMetaDocument4(CreateMetaDocument4Request request) {
            return base.Channel.CreateMetaDocument4(request);
        }
        
        public bool CreateMetaDocument4(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string DuplicateID, string DSPTemplateID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues, bool CheckValues, out string NewObjectID, out string LastError) {
            CreateMetaDocument4Request inValue = new CreateMetaDocument4Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.DuplicateID = DuplicateID;
            inValue.DSPTemplateID = DSPTemplateID;
            inValue.WhoObjectType = WhoObjectType;
            inValue.WhoSearchValue = WhoSearchValue;
            inValue.WhoFieldValues = WhoFieldValues;
            inValue.WhoReferenceValues = WhoReferenceValues;
            inValue.CheckValues = CheckValues;
            CreateMetaDocument4Response retVal = ((CORSA72WSSoap)(this)).CreateMetaDocument4(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaDocument4Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaDocument4Response> CreateMetaDocument4Async(CreateMetaDocument4Request request) {
            return base.Channel.CreateMetaDocument4Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddFolderActionResponse CORSA72WSSoap.AddFolderAction(AddFolderActionRequest request) {
            return base.Channel.AddFolderAction(request);
        }
        
        public bool AddFolderAction(string FolderID, string ActionID, string Date, string PeriodID, out string LastError) {
            AddFolderActionRequest inValue = new AddFolderActionRequest();
            inValue.FolderID = FolderID;
            inValue.ActionID = ActionID;
            inValue.Date = Date;
            inValue.PeriodID = PeriodID;
            AddFolderActionResponse retVal = ((CORSA72WSSoap)(this)).AddFolderAction(inValue);
            LastError = retVal.LastError;
            return retVal.AddFolderActionResult;
        }
        
        public System.Threading.Tasks.Task<AddFolderActionResponse> AddFolderActionAsync(AddFolderActionRequest request) {
            return base.Channel.AddFolderActionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddFolderAction2Response CORSA72WSSoap.AddFolderAction2(AddFolderAction2Request request) {
            return base.Channel.AddFolderAction2(request);
        }
        
        public bool AddFolderAction2(string FolderID, string ActionID, string Date, string PeriodID, string ReminderDate, string ActionDescription, string Note, string CompletionDate, out string LastError) {
            AddFolderAction2Request inValue = new AddFolderAction2Request();
            inValue.FolderID = FolderID;
            inValue.ActionID = ActionID;
            inValue.Date = Date;
            inValue.PeriodID = PeriodID;
            inValue.ReminderDate = ReminderDate;
            inValue.ActionDescription = ActionDescription;
            inValue.Note = Note;
            inValue.CompletionDate = CompletionDate;
            AddFolderAction2Response retVal = ((CORSA72WSSoap)(this)).AddFolderAction2(inValue);
            LastError = retVal.LastError;
            return retVal.AddFolderAction2Result;
        }
        
        public System.Threading.Tasks.Task<AddFolderAction2Response> AddFolderAction2Async(AddFolderAction2Request request) {
            return base.Channel.AddFolderAction2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteFolderActionResponse CORSA72WSSoap.DeleteFolderAction(DeleteFolderActionRequest request) {
            return base.Channel.DeleteFolderAction(request);
        }
        
        public bool DeleteFolderAction(string FolderID, string ActionID, out string LastError) {
            DeleteFolderActionRequest inValue = new DeleteFolderActionRequest();
            inValue.FolderID = FolderID;
            inValue.ActionID = ActionID;
            DeleteFolderActionResponse retVal = ((CORSA72WSSoap)(this)).DeleteFolderAction(inValue);
            LastError = retVal.LastError;
            return retVal.DeleteFolderActionResult;
        }
        
        public System.Threading.Tasks.Task<DeleteFolderActionResponse> DeleteFolderActionAsync(DeleteFolderActionRequest request) {
            return base.Channel.DeleteFolderActionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaFolderResponse CORSA72WSSoap.CreateMetaFolder(CreateMetaFolderRequest request) {
            return base.Channel.CreateMetaFolder(request);
        }
        
        public bool CreateMetaFolder(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, out string NewObjectID, out string LastError) {
            CreateMetaFolderRequest inValue = new CreateMetaFolderRequest();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            CreateMetaFolderResponse retVal = ((CORSA72WSSoap)(this)).CreateMetaFolder(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaFolderResult;
        }
        
        public System.Threading.Tasks.Task<CreateMetaFolderResponse> CreateMetaFolderAsync(CreateMetaFolderRequest request) {
            return base.Channel.CreateMetaFolderAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaFolder2Response CORSA72WSSoap.CreateMetaFolder2(CreateMetaFolder2Request request) {
            return base.Channel.CreateMetaFolder2(request);
        }
        
        public bool CreateMetaFolder2(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID, out string NewObjectID, out string LastError) {
            CreateMetaFolder2Request inValue = new CreateMetaFolder2Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.FolderStructureID = FolderStructureID;
            CreateMetaFolder2Response retVal = ((CORSA72WSSoap)(this)).CreateMetaFolder2(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaFolder2Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaFolder2Response> CreateMetaFolder2Async(CreateMetaFolder2Request request) {
            return base.Channel.CreateMetaFolder2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaFolder3Response CORSA72WSSoap.CreateMetaFolder3(CreateMetaFolder3Request request) {
            return base.Channel.CreateMetaFolder3(request);
        }
        
        public bool CreateMetaFolder3(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID, string WhoObjectType, string WhoSearchValue, out string NewObjectID, out string LastError) {
            CreateMetaFolder3Request inValue = new CreateMetaFolder3Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.FolderStructureID = FolderStructureID;
            inValue.WhoObjectType = WhoObjectType;
            inValue.WhoSearchValue = WhoSearchValue;
            CreateMetaFolder3Response retVal = ((CORSA72WSSoap)(this)).CreateMetaFolder3(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaFolder3Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaFolder3Response> CreateMetaFolder3Async(CreateMetaFolder3Request request) {
            return base.Channel.CreateMetaFolder3Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaFolder4Response CORSA72WSSoap.CreateMetaFolder4(CreateMetaFolder4Request request) {
            return base.Channel.CreateMetaFolder4(request);
        }
        
        public bool CreateMetaFolder4(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues, out string NewObjectID, out string LastError) {
            CreateMetaFolder4Request inValue = new CreateMetaFolder4Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.FolderStructureID = FolderStructureID;
            inValue.WhoObjectType = WhoObjectType;
            inValue.WhoSearchValue = WhoSearchValue;
            inValue.WhoFieldValues = WhoFieldValues;
            inValue.WhoReferenceValues = WhoReferenceValues;
            CreateMetaFolder4Response retVal = ((CORSA72WSSoap)(this)).CreateMetaFolder4(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaFolder4Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaFolder4Response> CreateMetaFolder4Async(CreateMetaFolder4Request request) {
            return base.Channel.CreateMetaFolder4Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaFolder5Response CORSA72WSSoap.CreateMetaFolder5(CreateMetaFolder5Request request) {
            return base.Channel.CreateMetaFolder5(request);
        }
        
        public bool CreateMetaFolder5(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues, bool CheckValues, out string NewObjectID, out string LastError) {
            CreateMetaFolder5Request inValue = new CreateMetaFolder5Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.FolderStructureID = FolderStructureID;
            inValue.WhoObjectType = WhoObjectType;
            inValue.WhoSearchValue = WhoSearchValue;
            inValue.WhoFieldValues = WhoFieldValues;
            inValue.WhoReferenceValues = WhoReferenceValues;
            inValue.CheckValues = CheckValues;
            CreateMetaFolder5Response retVal = ((CORSA72WSSoap)(this)).CreateMetaFolder5(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaFolder5Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaFolder5Response> CreateMetaFolder5Async(CreateMetaFolder5Request request) {
            return base.Channel.CreateMetaFolder5Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaFolder6Response CORSA72WSSoap.CreateMetaFolder6(CreateMetaFolder6Request request) {
            return base.Channel.CreateMetaFolder6(request);
        }
        
        public bool CreateMetaFolder6(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, string FolderStructureID, string WhoObjectType, string WhoSearchValue, NameValue[] WhoFieldValues, NameValue[] WhoReferenceValues, bool CheckValues, bool MapStructureOnlyIfNew, out string NewObjectID, out string LastError) {
            CreateMetaFolder6Request inValue = new CreateMetaFolder6Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.FolderStructureID = FolderStructureID;
            inValue.WhoObjectType = WhoObjectType;
            inValue.WhoSearchValue = WhoSearchValue;
            inValue.WhoFieldValues = WhoFieldValues;
            inValue.WhoReferenceValues = WhoReferenceValues;
            inValue.CheckValues = CheckValues;
            inValue.MapStructureOnlyIfNew = MapStructureOnlyIfNew;
            CreateMetaFolder6Response retVal = ((CORSA72WSSoap)(this)).CreateMetaFolder6(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaFolder6Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaFolder6Response> CreateMetaFolder6Async(CreateMetaFolder6Request request) {
            return base.Channel.CreateMetaFolder6Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaPersonResponse CORSA72WSSoap.CreateMetaPerson(CreateMetaPersonRequest request) {
            return base.Channel.CreateMetaPerson(request);
        }
        
        public bool CreateMetaPerson(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, out string NewObjectID, out string LastError) {
            CreateMetaPersonRequest inValue = new CreateMetaPersonRequest();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            CreateMetaPersonResponse retVal = ((CORSA72WSSoap)(this)).CreateMetaPerson(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaPersonResult;
        }
        
        public System.Threading.Tasks.Task<CreateMetaPersonResponse> CreateMetaPersonAsync(CreateMetaPersonRequest request) {
            return base.Channel.CreateMetaPersonAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaPerson2Response CORSA72WSSoap.CreateMetaPerson2(CreateMetaPerson2Request request) {
            return base.Channel.CreateMetaPerson2(request);
        }
        
        public bool CreateMetaPerson2(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues, out string NewObjectID, out string LastError) {
            CreateMetaPerson2Request inValue = new CreateMetaPerson2Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.CheckValues = CheckValues;
            CreateMetaPerson2Response retVal = ((CORSA72WSSoap)(this)).CreateMetaPerson2(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaPerson2Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaPerson2Response> CreateMetaPerson2Async(CreateMetaPerson2Request request) {
            return base.Channel.CreateMetaPerson2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaOrganisationResponse CORSA72WSSoap.CreateMetaOrganisation(CreateMetaOrganisationRequest request) {
            return base.Channel.CreateMetaOrganisation(request);
        }
        
        public bool CreateMetaOrganisation(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, out string NewObjectID, out string LastError) {
            CreateMetaOrganisationRequest inValue = new CreateMetaOrganisationRequest();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            CreateMetaOrganisationResponse retVal = ((CORSA72WSSoap)(this)).CreateMetaOrganisation(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaOrganisationResult;
        }
        
        public System.Threading.Tasks.Task<CreateMetaOrganisationResponse> CreateMetaOrganisationAsync(CreateMetaOrganisationRequest request) {
            return base.Channel.CreateMetaOrganisationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaOrganisation2Response CORSA72WSSoap.CreateMetaOrganisation2(CreateMetaOrganisation2Request request) {
            return base.Channel.CreateMetaOrganisation2(request);
        }
        
        public bool CreateMetaOrganisation2(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues, out string NewObjectID, out string LastError) {
            CreateMetaOrganisation2Request inValue = new CreateMetaOrganisation2Request();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.CheckValues = CheckValues;
            CreateMetaOrganisation2Response retVal = ((CORSA72WSSoap)(this)).CreateMetaOrganisation2(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaOrganisation2Result;
        }
        
        public System.Threading.Tasks.Task<CreateMetaOrganisation2Response> CreateMetaOrganisation2Async(CreateMetaOrganisation2Request request) {
            return base.Channel.CreateMetaOrganisation2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMetaRealEstateResponse CORSA72WSSoap.CreateMetaRealEstate(CreateMetaRealEstateRequest request) {
            return base.Channel.CreateMetaRealEstate(request);
        }
        
        public bool CreateMetaRealEstate(string ObjectID, string ObjectKind, NameValue[] FieldValues, NameValue[] ReferenceValues, bool CheckValues, out string NewObjectID, out string LastError) {
            CreateMetaRealEstateRequest inValue = new CreateMetaRealEstateRequest();
            inValue.ObjectID = ObjectID;
            inValue.ObjectKind = ObjectKind;
            inValue.FieldValues = FieldValues;
            inValue.ReferenceValues = ReferenceValues;
            inValue.CheckValues = CheckValues;
            CreateMetaRealEstateResponse retVal = ((CORSA72WSSoap)(this)).CreateMetaRealEstate(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.CreateMetaRealEstateResult;
        }
        
        public System.Threading.Tasks.Task<CreateMetaRealEstateResponse> CreateMetaRealEstateAsync(CreateMetaRealEstateRequest request) {
            return base.Channel.CreateMetaRealEstateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryExecuteResponse CORSA72WSSoap.QueryExecute(QueryExecuteRequest request) {
            return base.Channel.QueryExecute(request);
        }

        public System.Data.DataTable QueryExecute(string ObjectType, QueryItem[] QueryItems, bool SkipEmptyConditions, bool SearchByQueryOrder, bool SearchSubFolders, bool SearchRelated, bool SearchRecursive, bool ReturnIDsOnly, int MaxResult, TypeValue[] ResultItems, string QueryLayoutId, out string LastError) {
            QueryExecuteRequest inValue = new QueryExecuteRequest();
            inValue.ObjectType = ObjectType;
            inValue.QueryItems = QueryItems;
            inValue.SkipEmptyConditions = SkipEmptyConditions;
            inValue.SearchByQueryOrder = SearchByQueryOrder;
            inValue.SearchSubFolders = SearchSubFolders;
            inValue.SearchRelated = SearchRelated;
            inValue.SearchRecursive = SearchRecursive;
            inValue.ReturnIDsOnly = ReturnIDsOnly;
            inValue.MaxResult = MaxResult;
            inValue.ResultItems = ResultItems;
            inValue.QueryLayoutId = QueryLayoutId;
            QueryExecuteResponse retVal = ((CORSA72WSSoap)(this)).QueryExecute(inValue);
            LastError = retVal.LastError;
            return retVal.QueryExecuteResult;
        }

        public System.Threading.Tasks.Task<QueryExecuteResponse> QueryExecuteAsync(QueryExecuteRequest request) {
            return base.Channel.QueryExecuteAsync(request);
        }

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryExecute2Response CORSA72WSSoap.QueryExecute2(QueryExecute2Request request) {
            return base.Channel.QueryExecute2(request);
        }
        
        public System.Data.DataTable QueryExecute2(string ObjectType, QueryItem[] QueryItems, bool SkipEmptyConditions, bool SearchByQueryOrder, bool SearchSubFolders, bool SearchRelated, bool SearchRecursive, bool ReturnIDsOnly, bool SearchMostRecent, int MaxResult, TypeValue[] ResultItems, string QueryLayoutId, out string LastError) {
            QueryExecute2Request inValue = new QueryExecute2Request();
            inValue.ObjectType = ObjectType;
            inValue.QueryItems = QueryItems;
            inValue.SkipEmptyConditions = SkipEmptyConditions;
            inValue.SearchByQueryOrder = SearchByQueryOrder;
            inValue.SearchSubFolders = SearchSubFolders;
            inValue.SearchRelated = SearchRelated;
            inValue.SearchRecursive = SearchRecursive;
            inValue.ReturnIDsOnly = ReturnIDsOnly;
            inValue.SearchMostRecent = SearchMostRecent;
            inValue.MaxResult = MaxResult;
            inValue.ResultItems = ResultItems;
            inValue.QueryLayoutId = QueryLayoutId;
            QueryExecute2Response retVal = ((CORSA72WSSoap)(this)).QueryExecute2(inValue);
            LastError = retVal.LastError;
            return retVal.QueryExecute2Result;
        }
        
        public System.Threading.Tasks.Task<QueryExecute2Response> QueryExecute2Async(QueryExecute2Request request) {
            return base.Channel.QueryExecute2Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetObjectRelationTypesResponse CORSA72WSSoap.GetObjectRelationTypes(GetObjectRelationTypesRequest request) {
            return base.Channel.GetObjectRelationTypes(request);
        }

        public IdDescription[] GetObjectRelationTypes(out string LastError) {
            GetObjectRelationTypesRequest inValue = new GetObjectRelationTypesRequest();
            GetObjectRelationTypesResponse retVal = ((CORSA72WSSoap)(this)).GetObjectRelationTypes(inValue);
            LastError = retVal.LastError;
            return retVal.GetObjectRelationTypesResult;
        }

        public System.Threading.Tasks.Task<GetObjectRelationTypesResponse> GetObjectRelationTypesAsync(GetObjectRelationTypesRequest request) {
            return base.Channel.GetObjectRelationTypesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModObjectRelationResponse CORSA72WSSoap.ModObjectRelation(ModObjectRelationRequest request) {
            return base.Channel.ModObjectRelation(request);
        }

        public bool ModObjectRelation(ModObjectRelation_Action Action, string ObjectType_1, string ObjectID_1, string ObjectType_2, string ObjectID_2, string RelationTypeID, out string LastError) {
            ModObjectRelationRequest inValue = new ModObjectRelationRequest();
            inValue.Action = Action;
            inValue.ObjectType_1 = ObjectType_1;
            inValue.ObjectID_1 = ObjectID_1;
            inValue.ObjectType_2 = ObjectType_2;
            inValue.ObjectID_2 = ObjectID_2;
            inValue.RelationTypeID = RelationTypeID;
            ModObjectRelationResponse retVal = ((CORSA72WSSoap)(this)).ModObjectRelation(inValue);
            LastError = retVal.LastError;
            return retVal.ModObjectRelationResult;
        }

        public System.Threading.Tasks.Task<ModObjectRelationResponse> ModObjectRelationAsync(ModObjectRelationRequest request) {
            return base.Channel.ModObjectRelationAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ModObjectRelation2Response CORSA72WSSoap.ModObjectRelation2(ModObjectRelation2Request request) {
            return base.Channel.ModObjectRelation2(request);
        }
        
        public bool ModObjectRelation2(ModObjectRelation_Action Action, string ObjectType_1, string ObjectID_1, string ObjectType_2, string ObjectID_2, string RelationTypeID, NameValue[] Options, out string LastError) {
            ModObjectRelation2Request inValue = new ModObjectRelation2Request();
            inValue.Action = Action;
            inValue.ObjectType_1 = ObjectType_1;
            inValue.ObjectID_1 = ObjectID_1;
            inValue.ObjectType_2 = ObjectType_2;
            inValue.ObjectID_2 = ObjectID_2;
            inValue.RelationTypeID = RelationTypeID;
            inValue.Options = Options;
            ModObjectRelation2Response retVal = ((CORSA72WSSoap)(this)).ModObjectRelation2(inValue);
            LastError = retVal.LastError;
            return retVal.ModObjectRelation2Result;
        }
        
        public System.Threading.Tasks.Task<ModObjectRelation2Response> ModObjectRelation2Async(ModObjectRelation2Request request) {
            return base.Channel.ModObjectRelation2Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFileVersionResponse CORSA72WSSoap.CreateFileVersion(CreateFileVersionRequest request) {
            return base.Channel.CreateFileVersion(request);
        }

        public bool CreateFileVersion(string ObjectType, string ObjectID, byte[] FileBytes, DSFileType FileType, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSAction[] Action, out DSVersionInfo VersionInfo, out string LastError) {
            CreateFileVersionRequest inValue = new CreateFileVersionRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileBytes = FileBytes;
            inValue.FileType = FileType;
            inValue.FileVersion = FileVersion;
            inValue.FileExtension = FileExtension;
            inValue.DocumentName = DocumentName;
            inValue.VersionDescription = VersionDescription;
            inValue.Action = Action;
            CreateFileVersionResponse retVal = ((CORSA72WSSoap)(this)).CreateFileVersion(inValue);
            VersionInfo = retVal.VersionInfo;
            LastError = retVal.LastError;
            return retVal.CreateFileVersionResult;
        }

        public System.Threading.Tasks.Task<CreateFileVersionResponse> CreateFileVersionAsync(CreateFileVersionRequest request) {
            return base.Channel.CreateFileVersionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFileVersion2Response CORSA72WSSoap.CreateFileVersion2(CreateFileVersion2Request request) {
            return base.Channel.CreateFileVersion2(request);
        }
        
        public bool CreateFileVersion2(string ObjectType, string ObjectID, string FileName, DSFileType FileType, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSAction[] Action, out DSVersionInfo VersionInfo, out string LastError) {
            CreateFileVersion2Request inValue = new CreateFileVersion2Request();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileName = FileName;
            inValue.FileType = FileType;
            inValue.FileVersion = FileVersion;
            inValue.FileExtension = FileExtension;
            inValue.DocumentName = DocumentName;
            inValue.VersionDescription = VersionDescription;
            inValue.Action = Action;
            CreateFileVersion2Response retVal = ((CORSA72WSSoap)(this)).CreateFileVersion2(inValue);
            VersionInfo = retVal.VersionInfo;
            LastError = retVal.LastError;
            return retVal.CreateFileVersion2Result;
        }
        
        public System.Threading.Tasks.Task<CreateFileVersion2Response> CreateFileVersion2Async(CreateFileVersion2Request request) {
            return base.Channel.CreateFileVersion2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFileVersion3Response CORSA72WSSoap.CreateFileVersion3(CreateFileVersion3Request request) {
            return base.Channel.CreateFileVersion3(request);
        }
        
        public bool CreateFileVersion3(string ObjectType, string ObjectID, string FileName, DSFileType FileType, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSAction[] Action, DSTaskPrio TaskPrio, out DSVersionInfo VersionInfo, out string LastError) {
            CreateFileVersion3Request inValue = new CreateFileVersion3Request();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileName = FileName;
            inValue.FileType = FileType;
            inValue.FileVersion = FileVersion;
            inValue.FileExtension = FileExtension;
            inValue.DocumentName = DocumentName;
            inValue.VersionDescription = VersionDescription;
            inValue.Action = Action;
            inValue.TaskPrio = TaskPrio;
            CreateFileVersion3Response retVal = ((CORSA72WSSoap)(this)).CreateFileVersion3(inValue);
            VersionInfo = retVal.VersionInfo;
            LastError = retVal.LastError;
            return retVal.CreateFileVersion3Result;
        }
        
        public System.Threading.Tasks.Task<CreateFileVersion3Response> CreateFileVersion3Async(CreateFileVersion3Request request) {
            return base.Channel.CreateFileVersion3Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSignedFileVersionResponse CORSA72WSSoap.CreateSignedFileVersion(CreateSignedFileVersionRequest request) {
            return base.Channel.CreateSignedFileVersion(request);
        }
        
        public bool CreateSignedFileVersion(string ObjectType, string ObjectID, byte[] FileBytes, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSTaskPrio TaskPrio, out DSVersionInfo VersionInfo, out string LastError) {
            CreateSignedFileVersionRequest inValue = new CreateSignedFileVersionRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileBytes = FileBytes;
            inValue.FileVersion = FileVersion;
            inValue.FileExtension = FileExtension;
            inValue.DocumentName = DocumentName;
            inValue.VersionDescription = VersionDescription;
            inValue.TaskPrio = TaskPrio;
            CreateSignedFileVersionResponse retVal = ((CORSA72WSSoap)(this)).CreateSignedFileVersion(inValue);
            VersionInfo = retVal.VersionInfo;
            LastError = retVal.LastError;
            return retVal.CreateSignedFileVersionResult;
        }
        
        public System.Threading.Tasks.Task<CreateSignedFileVersionResponse> CreateSignedFileVersionAsync(CreateSignedFileVersionRequest request) {
            return base.Channel.CreateSignedFileVersionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSignedFileVersion2Response CORSA72WSSoap.CreateSignedFileVersion2(CreateSignedFileVersion2Request request) {
            return base.Channel.CreateSignedFileVersion2(request);
        }
        
        public bool CreateSignedFileVersion2(string ObjectType, string ObjectID, string FileName, int FileVersion, string FileExtension, string DocumentName, string VersionDescription, DSTaskPrio TaskPrio, out DSVersionInfo VersionInfo, out string LastError) {
            CreateSignedFileVersion2Request inValue = new CreateSignedFileVersion2Request();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileName = FileName;
            inValue.FileVersion = FileVersion;
            inValue.FileExtension = FileExtension;
            inValue.DocumentName = DocumentName;
            inValue.VersionDescription = VersionDescription;
            inValue.TaskPrio = TaskPrio;
            CreateSignedFileVersion2Response retVal = ((CORSA72WSSoap)(this)).CreateSignedFileVersion2(inValue);
            VersionInfo = retVal.VersionInfo;
            LastError = retVal.LastError;
            return retVal.CreateSignedFileVersion2Result;
        }
        
        public System.Threading.Tasks.Task<CreateSignedFileVersion2Response> CreateSignedFileVersion2Async(CreateSignedFileVersion2Request request) {
            return base.Channel.CreateSignedFileVersion2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFileVersionResponse CORSA72WSSoap.GetFileVersion(GetFileVersionRequest request) {
            return base.Channel.GetFileVersion(request);
        }
        
        public bool GetFileVersion(string ObjectType, string ObjectID, DSFileType FileType, int FileVersion, out byte[] FileBytes, out DSVersionInfo VersionInfo, out string LastError) {
            GetFileVersionRequest inValue = new GetFileVersionRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileType = FileType;
            inValue.FileVersion = FileVersion;
            GetFileVersionResponse retVal = ((CORSA72WSSoap)(this)).GetFileVersion(inValue);
            FileBytes = retVal.FileBytes;
            VersionInfo = retVal.VersionInfo;
            LastError = retVal.LastError;
            return retVal.GetFileVersionResult;
        }
        
        public System.Threading.Tasks.Task<GetFileVersionResponse> GetFileVersionAsync(GetFileVersionRequest request) {
            return base.Channel.GetFileVersionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFileVersion2Response CORSA72WSSoap.GetFileVersion2(GetFileVersion2Request request) {
            return base.Channel.GetFileVersion2(request);
        }
        
        public bool GetFileVersion2(string ObjectType, string ObjectID, DSFileType FileType, int FileVersion, out string FileName, out DSVersionInfo VersionInfo, out string LastError) {
            GetFileVersion2Request inValue = new GetFileVersion2Request();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileType = FileType;
            inValue.FileVersion = FileVersion;
            GetFileVersion2Response retVal = ((CORSA72WSSoap)(this)).GetFileVersion2(inValue);
            FileName = retVal.FileName;
            VersionInfo = retVal.VersionInfo;
            LastError = retVal.LastError;
            return retVal.GetFileVersion2Result;
        }
        
        public System.Threading.Tasks.Task<GetFileVersion2Response> GetFileVersion2Async(GetFileVersion2Request request) {
            return base.Channel.GetFileVersion2Async(request);
        }

        public long GetFileSize(string FileName) {
            return base.Channel.GetFileSize(FileName);
        }
        
        public System.Threading.Tasks.Task<long> GetFileSizeAsync(string FileName) {
            return base.Channel.GetFileSizeAsync(FileName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetChunkSizeResponse CORSA72WSSoap.GetChunkSize(GetChunkSizeRequest request) {
            return base.Channel.GetChunkSize(request);
        }
        
        public string GetChunkSize(out string LastError) {
            GetChunkSizeRequest inValue = new GetChunkSizeRequest();
            GetChunkSizeResponse retVal = ((CORSA72WSSoap)(this)).GetChunkSize(inValue);
            LastError = retVal.LastError;
            return retVal.GetChunkSizeResult;
        }

        public System.Threading.Tasks.Task<GetChunkSizeResponse> GetChunkSizeAsync(GetChunkSizeRequest request) {
            return base.Channel.GetChunkSizeAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AppendChunkResponse CORSA72WSSoap.AppendChunk(AppendChunkRequest request) {
            return base.Channel.AppendChunk(request);
        }
        
        public void AppendChunk(string FileName, byte[] buffer, long Offset) {
            AppendChunkRequest inValue = new AppendChunkRequest();
            inValue.FileName = FileName;
            inValue.buffer = buffer;
            inValue.Offset = Offset;
            ((CORSA72WSSoap)(this)).AppendChunk(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AppendChunkResponse> CORSA72WSSoap.AppendChunkAsync(AppendChunkRequest request) {
            return base.Channel.AppendChunkAsync(request);
        }
        
        public System.Threading.Tasks.Task<AppendChunkResponse> AppendChunkAsync(string FileName, byte[] buffer, long Offset) {
            AppendChunkRequest inValue = new AppendChunkRequest();
            inValue.FileName = FileName;
            inValue.buffer = buffer;
            inValue.Offset = Offset;
            return ((CORSA72WSSoap)(this)).AppendChunkAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AppendChunk2Response CORSA72WSSoap.AppendChunk2(AppendChunk2Request request) {
            return base.Channel.AppendChunk2(request);
        }
        
        public bool AppendChunk2(string FileName, byte[] buffer, long Offset, out string LastError) {
            AppendChunk2Request inValue = new AppendChunk2Request();
            inValue.FileName = FileName;
            inValue.buffer = buffer;
            inValue.Offset = Offset;
            AppendChunk2Response retVal = ((CORSA72WSSoap)(this)).AppendChunk2(inValue);
            LastError = retVal.LastError;
            return retVal.AppendChunk2Result;
        }

        public System.Threading.Tasks.Task<AppendChunk2Response> AppendChunk2Async(AppendChunk2Request request) {
            return base.Channel.AppendChunk2Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadChunkResponse CORSA72WSSoap.DownloadChunk(DownloadChunkRequest request) {
            return base.Channel.DownloadChunk(request);
        }
        
        public byte[] DownloadChunk(string FileName, long Offset, int BufferSize) {
            DownloadChunkRequest inValue = new DownloadChunkRequest();
            inValue.FileName = FileName;
            inValue.Offset = Offset;
            inValue.BufferSize = BufferSize;
            return ((CORSA72WSSoap)(this)).DownloadChunk(inValue).DownloadChunkResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DownloadChunkResponse> CORSA72WSSoap.DownloadChunkAsync(DownloadChunkRequest request) {
            return base.Channel.DownloadChunkAsync(request);
        }
        
        public System.Threading.Tasks.Task<DownloadChunkResponse> DownloadChunkAsync(string FileName, long Offset, int BufferSize) {
            DownloadChunkRequest inValue = new DownloadChunkRequest();
            inValue.FileName = FileName;
            inValue.Offset = Offset;
            inValue.BufferSize = BufferSize;
            return ((CORSA72WSSoap)(this)).DownloadChunkAsync(inValue);
        }

        public string CheckFileHash(string FileName) {
            return base.Channel.CheckFileHash(FileName);
        }
        
        public System.Threading.Tasks.Task<string> CheckFileHashAsync(string FileName) {
            return base.Channel.CheckFileHashAsync(FileName);
        }

        public string CheckFileHashSHA256(string FileName) {
            return base.Channel.CheckFileHashSHA256(FileName);
        }
        
        public System.Threading.Tasks.Task<string> CheckFileHashSHA256Async(string FileName) {
            return base.Channel.CheckFileHashSHA256Async(FileName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteFileVersionResponse CORSA72WSSoap.DeleteFileVersion(DeleteFileVersionRequest request) {
            return base.Channel.DeleteFileVersion(request);
        }
        
        public bool DeleteFileVersion(string ObjectType, string ObjectID, out string LastError) {
            DeleteFileVersionRequest inValue = new DeleteFileVersionRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            DeleteFileVersionResponse retVal = ((CORSA72WSSoap)(this)).DeleteFileVersion(inValue);
            LastError = retVal.LastError;
            return retVal.DeleteFileVersionResult;
        }
        
        public System.Threading.Tasks.Task<DeleteFileVersionResponse> DeleteFileVersionAsync(DeleteFileVersionRequest request) {
            return base.Channel.DeleteFileVersionAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFileVersionCheckOutInfoResponse CORSA72WSSoap.GetFileVersionCheckOutInfo(GetFileVersionCheckOutInfoRequest request) {
            return base.Channel.GetFileVersionCheckOutInfo(request);
        }
        
        public bool GetFileVersionCheckOutInfo(string ObjectType, string ObjectID, out VersionStatusInfo versionStatusInfo, out string LastError) {
            GetFileVersionCheckOutInfoRequest inValue = new GetFileVersionCheckOutInfoRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            GetFileVersionCheckOutInfoResponse retVal = ((CORSA72WSSoap)(this)).GetFileVersionCheckOutInfo(inValue);
            versionStatusInfo = retVal.versionStatusInfo;
            LastError = retVal.LastError;
            return retVal.GetFileVersionCheckOutInfoResult;
        }

        public System.Threading.Tasks.Task<GetFileVersionCheckOutInfoResponse> GetFileVersionCheckOutInfoAsync(GetFileVersionCheckOutInfoRequest request) {
            return base.Channel.GetFileVersionCheckOutInfoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileVersionCheckOutResponse CORSA72WSSoap.FileVersionCheckOut(FileVersionCheckOutRequest request) {
            return base.Channel.FileVersionCheckOut(request);
        }
        
        public bool FileVersionCheckOut(string ObjectType, string ObjectID, int FileVersion, string CheckedOutPath, out string LastError) {
            FileVersionCheckOutRequest inValue = new FileVersionCheckOutRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FileVersion = FileVersion;
            inValue.CheckedOutPath = CheckedOutPath;
            FileVersionCheckOutResponse retVal = ((CORSA72WSSoap)(this)).FileVersionCheckOut(inValue);
            LastError = retVal.LastError;
            return retVal.FileVersionCheckOutResult;
        }
        
        public System.Threading.Tasks.Task<FileVersionCheckOutResponse> FileVersionCheckOutAsync(FileVersionCheckOutRequest request) {
            return base.Channel.FileVersionCheckOutAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileVersionCheckInResponse CORSA72WSSoap.FileVersionCheckIn(FileVersionCheckInRequest request) {
            return base.Channel.FileVersionCheckIn(request);
        }
        
        public bool FileVersionCheckIn(string ObjectType, string ObjectID, out string LastError) {
            FileVersionCheckInRequest inValue = new FileVersionCheckInRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            FileVersionCheckInResponse retVal = ((CORSA72WSSoap)(this)).FileVersionCheckIn(inValue);
            LastError = retVal.LastError;
            return retVal.FileVersionCheckInResult;
        }
        
        public System.Threading.Tasks.Task<FileVersionCheckInResponse> FileVersionCheckInAsync(FileVersionCheckInRequest request) {
            return base.Channel.FileVersionCheckInAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetFinalStatusResponse CORSA72WSSoap.SetFinalStatus(SetFinalStatusRequest request) {
            return base.Channel.SetFinalStatus(request);
        }
        
        public bool SetFinalStatus(string ObjectType, string ObjectID, bool FinalStatus, out string LastError) {
            SetFinalStatusRequest inValue = new SetFinalStatusRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.FinalStatus = FinalStatus;
            SetFinalStatusResponse retVal = ((CORSA72WSSoap)(this)).SetFinalStatus(inValue);
            LastError = retVal.LastError;
            return retVal.SetFinalStatusResult;
        }
        
        public System.Threading.Tasks.Task<SetFinalStatusResponse> SetFinalStatusAsync(SetFinalStatusRequest request) {
            return base.Channel.SetFinalStatusAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetLockStatusResponse CORSA72WSSoap.SetLockStatus(SetLockStatusRequest request) {
            return base.Channel.SetLockStatus(request);
        }

        public bool SetLockStatus(string ObjectType, string ObjectID, string Mode, bool LockRelatedDocuments, bool LockRelatedFolders, out string LastError) {
            SetLockStatusRequest inValue = new SetLockStatusRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.Mode = Mode;
            inValue.LockRelatedDocuments = LockRelatedDocuments;
            inValue.LockRelatedFolders = LockRelatedFolders;
            SetLockStatusResponse retVal = ((CORSA72WSSoap)(this)).SetLockStatus(inValue);
            LastError = retVal.LastError;
            return retVal.SetLockStatusResult;
        }
        
        public System.Threading.Tasks.Task<SetLockStatusResponse> SetLockStatusAsync(SetLockStatusRequest request) {
            return base.Channel.SetLockStatusAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteObjectResponse CORSA72WSSoap.DeleteObject(DeleteObjectRequest request) {
            return base.Channel.DeleteObject(request);
        }
        
        public bool DeleteObject(string ObjectType, string ObjectID, out string LastError) {
            DeleteObjectRequest inValue = new DeleteObjectRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            DeleteObjectResponse retVal = ((CORSA72WSSoap)(this)).DeleteObject(inValue);
            LastError = retVal.LastError;
            return retVal.DeleteObjectResult;
        }
        
        public System.Threading.Tasks.Task<DeleteObjectResponse> DeleteObjectAsync(DeleteObjectRequest request) {
            return base.Channel.DeleteObjectAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteObject2Response CORSA72WSSoap.DeleteObject2(DeleteObject2Request request) {
            return base.Channel.DeleteObject2(request);
        }
        
        public bool DeleteObject2(string ObjectType, string ObjectID, NameValue[] Options, out string LastError) {
            DeleteObject2Request inValue = new DeleteObject2Request();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.Options = Options;
            DeleteObject2Response retVal = ((CORSA72WSSoap)(this)).DeleteObject2(inValue);
            LastError = retVal.LastError;
            return retVal.DeleteObject2Result;
        }
        
        public System.Threading.Tasks.Task<DeleteObject2Response> DeleteObject2Async(DeleteObject2Request request) {
            return base.Channel.DeleteObject2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteObject3Response CORSA72WSSoap.DeleteObject3(DeleteObject3Request request) {
            return base.Channel.DeleteObject3(request);
        }
        
        public bool DeleteObject3(string ObjectType, string ObjectID, bool DeleteLogically, NameValue[] Options, out string LastError) {
            DeleteObject3Request inValue = new DeleteObject3Request();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.DeleteLogically = DeleteLogically;
            inValue.Options = Options;
            DeleteObject3Response retVal = ((CORSA72WSSoap)(this)).DeleteObject3(inValue);
            LastError = retVal.LastError;
            return retVal.DeleteObject3Result;
        }
        
        public System.Threading.Tasks.Task<DeleteObject3Response> DeleteObject3Async(DeleteObject3Request request) {
            return base.Channel.DeleteObject3Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteFolderRecursiveResponse CORSA72WSSoap.DeleteFolderRecursive(DeleteFolderRecursiveRequest request) {
            return base.Channel.DeleteFolderRecursive(request);
        }
        
        public bool DeleteFolderRecursive(string ObjectID, bool StopOnError, out string LastError, out string StrObjects) {
            DeleteFolderRecursiveRequest inValue = new DeleteFolderRecursiveRequest();
            inValue.ObjectID = ObjectID;
            inValue.StopOnError = StopOnError;
            DeleteFolderRecursiveResponse retVal = ((CORSA72WSSoap)(this)).DeleteFolderRecursive(inValue);
            LastError = retVal.LastError;
            StrObjects = retVal.StrObjects;
            return retVal.DeleteFolderRecursiveResult;
        }
        
        public System.Threading.Tasks.Task<DeleteFolderRecursiveResponse> DeleteFolderRecursiveAsync(DeleteFolderRecursiveRequest request) {
            return base.Channel.DeleteFolderRecursiveAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExportGetObjectListResponse CORSA72WSSoap.ExportGetObjectList(ExportGetObjectListRequest request) {
            return base.Channel.ExportGetObjectList(request);
        }
        
        public bool ExportGetObjectList(string AppId, byte[] XMLCommandFile, out byte[] XMLExport, out string LastError) {
            ExportGetObjectListRequest inValue = new ExportGetObjectListRequest();
            inValue.AppId = AppId;
            inValue.XMLCommandFile = XMLCommandFile;
            ExportGetObjectListResponse retVal = ((CORSA72WSSoap)(this)).ExportGetObjectList(inValue);
            XMLExport = retVal.XMLExport;
            LastError = retVal.LastError;
            return retVal.ExportGetObjectListResult;
        }
        
        public System.Threading.Tasks.Task<ExportGetObjectListResponse> ExportGetObjectListAsync(ExportGetObjectListRequest request) {
            return base.Channel.ExportGetObjectListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExportObjectListSetStatusResponse CORSA72WSSoap.ExportObjectListSetStatus(ExportObjectListSetStatusRequest request) {
            return base.Channel.ExportObjectListSetStatus(request);
        }
        
        public bool ExportObjectListSetStatus(string AppId, byte[] XMLObjStatusList, out string LastError) {
            ExportObjectListSetStatusRequest inValue = new ExportObjectListSetStatusRequest();
            inValue.AppId = AppId;
            inValue.XMLObjStatusList = XMLObjStatusList;
            ExportObjectListSetStatusResponse retVal = ((CORSA72WSSoap)(this)).ExportObjectListSetStatus(inValue);
            LastError = retVal.LastError;
            return retVal.ExportObjectListSetStatusResult;
        }
        
        public System.Threading.Tasks.Task<ExportObjectListSetStatusResponse> ExportObjectListSetStatusAsync(ExportObjectListSetStatusRequest request) {
            return base.Channel.ExportObjectListSetStatusAsync(request);
        }
        
        public bool setLicenseKey(string LicenseKey) {
            return base.Channel.setLicenseKey(LicenseKey);
        }
        
        public System.Threading.Tasks.Task<bool> setLicenseKeyAsync(string LicenseKey) {
            return base.Channel.setLicenseKeyAsync(LicenseKey);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocTodoListResponse CORSA72WSSoap.GetDocTodoList(GetDocTodoListRequest request) {
            return base.Channel.GetDocTodoList(request);
        }
        
        public System.Data.DataTable GetDocTodoList(string EmployeeId, string OrganisationUnitId, TodoListProcessType ProcessType, TodoListStatus Status, string DateFrom, string DateTo, out string LastError) {
            GetDocTodoListRequest inValue = new GetDocTodoListRequest();
            inValue.EmployeeId = EmployeeId;
            inValue.OrganisationUnitId = OrganisationUnitId;
            inValue.ProcessType = ProcessType;
            inValue.Status = Status;
            inValue.DateFrom = DateFrom;
            inValue.DateTo = DateTo;
            GetDocTodoListResponse retVal = ((CORSA72WSSoap)(this)).GetDocTodoList(inValue);
            LastError = retVal.LastError;
            return retVal.GetDocTodoListResult;
        }
        
        public System.Threading.Tasks.Task<GetDocTodoListResponse> GetDocTodoListAsync(GetDocTodoListRequest request) {
            return base.Channel.GetDocTodoListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDocTodoList2Response CORSA72WSSoap.GetDocTodoList2(GetDocTodoList2Request request) {
            return base.Channel.GetDocTodoList2(request);
        }
        
        public System.Data.DataTable GetDocTodoList2(string EmployeeId, string OrganisationUnitId, TodoListProcessType ProcessType, TodoListStatus Status, string DateFrom, string DateTo, int MaxResult, out string LastError) {
            GetDocTodoList2Request inValue = new GetDocTodoList2Request();
            inValue.EmployeeId = EmployeeId;
            inValue.OrganisationUnitId = OrganisationUnitId;
            inValue.ProcessType = ProcessType;
            inValue.Status = Status;
            inValue.DateFrom = DateFrom;
            inValue.DateTo = DateTo;
            inValue.MaxResult = MaxResult;
            GetDocTodoList2Response retVal = ((CORSA72WSSoap)(this)).GetDocTodoList2(inValue);
            LastError = retVal.LastError;
            return retVal.GetDocTodoList2Result;
        }
        
        public System.Threading.Tasks.Task<GetDocTodoList2Response> GetDocTodoList2Async(GetDocTodoList2Request request) {
            return base.Channel.GetDocTodoList2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCaseTodoListResponse CORSA72WSSoap.GetCaseTodoList(GetCaseTodoListRequest request) {
            return base.Channel.GetCaseTodoList(request);
        }
        
        public System.Data.DataTable GetCaseTodoList(CaseTodoListType TodoListType, string Id, CaseTodoListStatus Status, out string LastError) {
            GetCaseTodoListRequest inValue = new GetCaseTodoListRequest();
            inValue.TodoListType = TodoListType;
            inValue.Id = Id;
            inValue.Status = Status;
            GetCaseTodoListResponse retVal = ((CORSA72WSSoap)(this)).GetCaseTodoList(inValue);
            LastError = retVal.LastError;
            return retVal.GetCaseTodoListResult;
        }
        
        public System.Threading.Tasks.Task<GetCaseTodoListResponse> GetCaseTodoListAsync(GetCaseTodoListRequest request) {
            return base.Channel.GetCaseTodoListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCaseTodoList2Response CORSA72WSSoap.GetCaseTodoList2(GetCaseTodoList2Request request) {
            return base.Channel.GetCaseTodoList2(request);
        }
        
        public System.Data.DataTable GetCaseTodoList2(CaseTodoListType TodoListType, string Id, CaseTodoListStatus Status, int MaxResult, out string LastError) {
            GetCaseTodoList2Request inValue = new GetCaseTodoList2Request();
            inValue.TodoListType = TodoListType;
            inValue.Id = Id;
            inValue.Status = Status;
            inValue.MaxResult = MaxResult;
            GetCaseTodoList2Response retVal = ((CORSA72WSSoap)(this)).GetCaseTodoList2(inValue);
            LastError = retVal.LastError;
            return retVal.GetCaseTodoList2Result;
        }
        
        public System.Threading.Tasks.Task<GetCaseTodoList2Response> GetCaseTodoList2Async(GetCaseTodoList2Request request) {
            return base.Channel.GetCaseTodoList2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseCalcInitialValuesResponse CORSA72WSSoap.CaseCalcInitialValues(CaseCalcInitialValuesRequest request) {
            return base.Channel.CaseCalcInitialValues(request);
        }
        
        public bool CaseCalcInitialValues(string CaseID, int StepID, out bool bHandleQueue, out string sWarningMsg, out string LastError) {
            CaseCalcInitialValuesRequest inValue = new CaseCalcInitialValuesRequest();
            inValue.CaseID = CaseID;
            inValue.StepID = StepID;
            CaseCalcInitialValuesResponse retVal = ((CORSA72WSSoap)(this)).CaseCalcInitialValues(inValue);
            bHandleQueue = retVal.bHandleQueue;
            sWarningMsg = retVal.sWarningMsg;
            LastError = retVal.LastError;
            return retVal.CaseCalcInitialValuesResult;
        }
        
        public System.Threading.Tasks.Task<CaseCalcInitialValuesResponse> CaseCalcInitialValuesAsync(CaseCalcInitialValuesRequest request) {
            return base.Channel.CaseCalcInitialValuesAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseGetQueueResponse CORSA72WSSoap.CaseGetQueue(CaseGetQueueRequest request) {
            return base.Channel.CaseGetQueue(request);
        }
        
        public bool CaseGetQueue(string CaseID, int StepID, out int iQueueID, out string LastError) {
            CaseGetQueueRequest inValue = new CaseGetQueueRequest();
            inValue.CaseID = CaseID;
            inValue.StepID = StepID;
            CaseGetQueueResponse retVal = ((CORSA72WSSoap)(this)).CaseGetQueue(inValue);
            iQueueID = retVal.iQueueID;
            LastError = retVal.LastError;
            return retVal.CaseGetQueueResult;
        }
        
        public System.Threading.Tasks.Task<CaseGetQueueResponse> CaseGetQueueAsync(CaseGetQueueRequest request) {
            return base.Channel.CaseGetQueueAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseGetQueueDataResponse CORSA72WSSoap.CaseGetQueueData(CaseGetQueueDataRequest request) {
            return base.Channel.CaseGetQueueData(request);
        }
        
        public bool CaseGetQueueData(int iQueueID, out string sCommand, out NameValue[] CommandData, out string LastError) {
            CaseGetQueueDataRequest inValue = new CaseGetQueueDataRequest();
            inValue.iQueueID = iQueueID;
            CaseGetQueueDataResponse retVal = ((CORSA72WSSoap)(this)).CaseGetQueueData(inValue);
            sCommand = retVal.sCommand;
            CommandData = retVal.CommandData;
            LastError = retVal.LastError;
            return retVal.CaseGetQueueDataResult;
        }
        
        public System.Threading.Tasks.Task<CaseGetQueueDataResponse> CaseGetQueueDataAsync(CaseGetQueueDataRequest request) {
            return base.Channel.CaseGetQueueDataAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseSubmitQueueDataResponse CORSA72WSSoap.CaseSubmitQueueData(CaseSubmitQueueDataRequest request) {
            return base.Channel.CaseSubmitQueueData(request);
        }
        
        public bool CaseSubmitQueueData(int iQueueID, NameValue[] CommandData, out string LastError) {
            CaseSubmitQueueDataRequest inValue = new CaseSubmitQueueDataRequest();
            inValue.iQueueID = iQueueID;
            inValue.CommandData = CommandData;
            CaseSubmitQueueDataResponse retVal = ((CORSA72WSSoap)(this)).CaseSubmitQueueData(inValue);
            LastError = retVal.LastError;
            return retVal.CaseSubmitQueueDataResult;
        }
        
        public System.Threading.Tasks.Task<CaseSubmitQueueDataResponse> CaseSubmitQueueDataAsync(CaseSubmitQueueDataRequest request) {
            return base.Channel.CaseSubmitQueueDataAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseStartPrcdResponse CORSA72WSSoap.CaseStartPrcd(CaseStartPrcdRequest request) {
            return base.Channel.CaseStartPrcd(request);
        }
        
        public bool CaseStartPrcd(string ProcedureID, string ProcedureVersion, string ObjectType, string ObjectID, out string CaseID, out int StepID, out string LastError) {
            CaseStartPrcdRequest inValue = new CaseStartPrcdRequest();
            inValue.ProcedureID = ProcedureID;
            inValue.ProcedureVersion = ProcedureVersion;
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            CaseStartPrcdResponse retVal = ((CORSA72WSSoap)(this)).CaseStartPrcd(inValue);
            CaseID = retVal.CaseID;
            StepID = retVal.StepID;
            LastError = retVal.LastError;
            return retVal.CaseStartPrcdResult;
        }
        
        public System.Threading.Tasks.Task<CaseStartPrcdResponse> CaseStartPrcdAsync(CaseStartPrcdRequest request) {
            return base.Channel.CaseStartPrcdAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseCompleteStepResponse CORSA72WSSoap.CaseCompleteStep(CaseCompleteStepRequest request) {
            return base.Channel.CaseCompleteStep(request);
        }
        
        public bool CaseCompleteStep(string CaseID, int StepID, out string LastError) {
            CaseCompleteStepRequest inValue = new CaseCompleteStepRequest();
            inValue.CaseID = CaseID;
            inValue.StepID = StepID;
            CaseCompleteStepResponse retVal = ((CORSA72WSSoap)(this)).CaseCompleteStep(inValue);
            LastError = retVal.LastError;
            return retVal.CaseCompleteStepResult;
        }
        
        public System.Threading.Tasks.Task<CaseCompleteStepResponse> CaseCompleteStepAsync(CaseCompleteStepRequest request) {
            return base.Channel.CaseCompleteStepAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseAdhocActionResponse CORSA72WSSoap.CaseAdhocAction(CaseAdhocActionRequest request) {
            return base.Channel.CaseAdhocAction(request);
        }
        
        public bool CaseAdhocAction(CaseAdhocType action, string CaseID, int iStepIdFrom, int iStepIdTo, int iTaskIdTo, string sMemo, out string LastError) {
            CaseAdhocActionRequest inValue = new CaseAdhocActionRequest();
            inValue.action = action;
            inValue.CaseID = CaseID;
            inValue.iStepIdFrom = iStepIdFrom;
            inValue.iStepIdTo = iStepIdTo;
            inValue.iTaskIdTo = iTaskIdTo;
            inValue.sMemo = sMemo;
            CaseAdhocActionResponse retVal = ((CORSA72WSSoap)(this)).CaseAdhocAction(inValue);
            LastError = retVal.LastError;
            return retVal.CaseAdhocActionResult;
        }
        
        public System.Threading.Tasks.Task<CaseAdhocActionResponse> CaseAdhocActionAsync(CaseAdhocActionRequest request) {
            return base.Channel.CaseAdhocActionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseChangeDocCustomerResponse CORSA72WSSoap.CaseChangeDocCustomer(CaseChangeDocCustomerRequest request) {
            return base.Channel.CaseChangeDocCustomer(request);
        }
        
        public bool CaseChangeDocCustomer(string DocumentId, string RelSoortId, string CaseCustomerType, string CaseCustomerId, out string LastError) {
            CaseChangeDocCustomerRequest inValue = new CaseChangeDocCustomerRequest();
            inValue.DocumentId = DocumentId;
            inValue.RelSoortId = RelSoortId;
            inValue.CaseCustomerType = CaseCustomerType;
            inValue.CaseCustomerId = CaseCustomerId;
            CaseChangeDocCustomerResponse retVal = ((CORSA72WSSoap)(this)).CaseChangeDocCustomer(inValue);
            LastError = retVal.LastError;
            return retVal.CaseChangeDocCustomerResult;
        }
        
        public System.Threading.Tasks.Task<CaseChangeDocCustomerResponse> CaseChangeDocCustomerAsync(CaseChangeDocCustomerRequest request) {
            return base.Channel.CaseChangeDocCustomerAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseWFVFlowCaseResponse CORSA72WSSoap.CaseWFVFlowCase(CaseWFVFlowCaseRequest request) {
            return base.Channel.CaseWFVFlowCase(request);
        }
        
        public bool CaseWFVFlowCase(string CaseID, out System.Data.DataTable DtttDefPrcd, out System.Data.DataTable DtttDefTask, out System.Data.DataTable DtttDefTaskVolg, out System.Data.DataTable DtttDefTaskVolgPunt, out System.Data.DataTable DtttFlowPrcd, out System.Data.DataTable DtttFlowTask, out System.Data.DataTable DtttFlowMenu, out string LastError) {
            CaseWFVFlowCaseRequest inValue = new CaseWFVFlowCaseRequest();
            inValue.CaseID = CaseID;
            CaseWFVFlowCaseResponse retVal = ((CORSA72WSSoap)(this)).CaseWFVFlowCase(inValue);
            DtttDefPrcd = retVal.DtttDefPrcd;
            DtttDefTask = retVal.DtttDefTask;
            DtttDefTaskVolg = retVal.DtttDefTaskVolg;
            DtttDefTaskVolgPunt = retVal.DtttDefTaskVolgPunt;
            DtttFlowPrcd = retVal.DtttFlowPrcd;
            DtttFlowTask = retVal.DtttFlowTask;
            DtttFlowMenu = retVal.DtttFlowMenu;
            LastError = retVal.LastError;
            return retVal.CaseWFVFlowCaseResult;
        }
        
        public System.Threading.Tasks.Task<CaseWFVFlowCaseResponse> CaseWFVFlowCaseAsync(CaseWFVFlowCaseRequest request) {
            return base.Channel.CaseWFVFlowCaseAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseWFVFlowPrcdResponse CORSA72WSSoap.CaseWFVFlowPrcd(CaseWFVFlowPrcdRequest request) {
            return base.Channel.CaseWFVFlowPrcd(request);
        }
        
        public bool CaseWFVFlowPrcd(string PrcdId, string PrcdVersion, out System.Data.DataTable DtttDefPrcd, out System.Data.DataTable DtttDefTask, out System.Data.DataTable DtttDefTaskVolg, out System.Data.DataTable DtttDefTaskVolgPunt, out string LastError) {
            CaseWFVFlowPrcdRequest inValue = new CaseWFVFlowPrcdRequest();
            inValue.PrcdId = PrcdId;
            inValue.PrcdVersion = PrcdVersion;
            CaseWFVFlowPrcdResponse retVal = ((CORSA72WSSoap)(this)).CaseWFVFlowPrcd(inValue);
            DtttDefPrcd = retVal.DtttDefPrcd;
            DtttDefTask = retVal.DtttDefTask;
            DtttDefTaskVolg = retVal.DtttDefTaskVolg;
            DtttDefTaskVolgPunt = retVal.DtttDefTaskVolgPunt;
            LastError = retVal.LastError;
            return retVal.CaseWFVFlowPrcdResult;
        }
        
        public System.Threading.Tasks.Task<CaseWFVFlowPrcdResponse> CaseWFVFlowPrcdAsync(CaseWFVFlowPrcdRequest request) {
            return base.Channel.CaseWFVFlowPrcdAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CaseEvaluateResponse CORSA72WSSoap.CaseEvaluate(CaseEvaluateRequest request) {
            return base.Channel.CaseEvaluate(request);
        }
        
        public bool CaseEvaluate(string CaseID, out string LastError) {
            CaseEvaluateRequest inValue = new CaseEvaluateRequest();
            inValue.CaseID = CaseID;
            CaseEvaluateResponse retVal = ((CORSA72WSSoap)(this)).CaseEvaluate(inValue);
            LastError = retVal.LastError;
            return retVal.CaseEvaluateResult;
        }
        
        public System.Threading.Tasks.Task<CaseEvaluateResponse> CaseEvaluateAsync(CaseEvaluateRequest request) {
            return base.Channel.CaseEvaluateAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReferenceValuesResponse CORSA72WSSoap.GetReferenceValues(GetReferenceValuesRequest request) {
            return base.Channel.GetReferenceValues(request);
        }
        
        public bool GetReferenceValues(string ReferenceId, out System.Data.DataTable ReferenceValueTable, out string LastError) {
            GetReferenceValuesRequest inValue = new GetReferenceValuesRequest();
            inValue.ReferenceId = ReferenceId;
            GetReferenceValuesResponse retVal = ((CORSA72WSSoap)(this)).GetReferenceValues(inValue);
            ReferenceValueTable = retVal.ReferenceValueTable;
            LastError = retVal.LastError;
            return retVal.GetReferenceValuesResult;
        }
        
        public System.Threading.Tasks.Task<GetReferenceValuesResponse> GetReferenceValuesAsync(GetReferenceValuesRequest request) {
            return base.Channel.GetReferenceValuesAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeObjectKindResponse CORSA72WSSoap.ChangeObjectKind(ChangeObjectKindRequest request) {
            return base.Channel.ChangeObjectKind(request);
        }
        
        public bool ChangeObjectKind(string ObjectType, string ObjectID, string NewObjectKindID, NameValue[] Options, out string NewObjectID, out string LastError) {
            ChangeObjectKindRequest inValue = new ChangeObjectKindRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.NewObjectKindID = NewObjectKindID;
            inValue.Options = Options;
            ChangeObjectKindResponse retVal = ((CORSA72WSSoap)(this)).ChangeObjectKind(inValue);
            NewObjectID = retVal.NewObjectID;
            LastError = retVal.LastError;
            return retVal.ChangeObjectKindResult;
        }
        
        public System.Threading.Tasks.Task<ChangeObjectKindResponse> ChangeObjectKindAsync(ChangeObjectKindRequest request) {
            return base.Channel.ChangeObjectKindAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VerifyConfidentialitiesResponse CORSA72WSSoap.VerifyConfidentialities(VerifyConfidentialitiesRequest request) {
            return base.Channel.VerifyConfidentialities(request);
        }
        
        public bool VerifyConfidentialities(string ObjectType, string[] ObjectIdList, ConfVerifyMode VerifyMode, out string[] FilteredObjectIdList, out string LastError) {
            VerifyConfidentialitiesRequest inValue = new VerifyConfidentialitiesRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectIdList = ObjectIdList;
            inValue.VerifyMode = VerifyMode;
            VerifyConfidentialitiesResponse retVal = ((CORSA72WSSoap)(this)).VerifyConfidentialities(inValue);
            FilteredObjectIdList = retVal.FilteredObjectIdList;
            LastError = retVal.LastError;
            return retVal.VerifyConfidentialitiesResult;
        }
        
        public System.Threading.Tasks.Task<VerifyConfidentialitiesResponse> VerifyConfidentialitiesAsync(VerifyConfidentialitiesRequest request) {
            return base.Channel.VerifyConfidentialitiesAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetReferencesResponse CORSA72WSSoap.SetReferences(SetReferencesRequest request) {
            return base.Channel.SetReferences(request);
        }

        public bool SetReferences(SetReference_Action Action, string ObjectType, string ObjectID, NameValue[] ReferenceValues, out TypeValue[] ObjectList, out string LastError) {
            SetReferencesRequest inValue = new SetReferencesRequest();
            inValue.Action = Action;
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.ReferenceValues = ReferenceValues;
            SetReferencesResponse retVal = ((CORSA72WSSoap)(this)).SetReferences(inValue);
            ObjectList = retVal.ObjectList;
            LastError = retVal.LastError;
            return retVal.SetReferencesResult;
        }

        public System.Threading.Tasks.Task<SetReferencesResponse> SetReferencesAsync(SetReferencesRequest request) {
            return base.Channel.SetReferencesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWhoDataResponse CORSA72WSSoap.GetWhoData(GetWhoDataRequest request) {
            return base.Channel.GetWhoData(request);
        }
        
        public bool GetWhoData(string ObjectType, string ObjectID, Who_AddressType AddressType, string DataSetCode, out NameValue[] WhoData, out string LastError) {
            GetWhoDataRequest inValue = new GetWhoDataRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.AddressType = AddressType;
            inValue.DataSetCode = DataSetCode;
            GetWhoDataResponse retVal = ((CORSA72WSSoap)(this)).GetWhoData(inValue);
            WhoData = retVal.WhoData;
            LastError = retVal.LastError;
            return retVal.GetWhoDataResult;
        }
        
        public System.Threading.Tasks.Task<GetWhoDataResponse> GetWhoDataAsync(GetWhoDataRequest request) {
            return base.Channel.GetWhoDataAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WhoRemovalResponse CORSA72WSSoap.WhoRemoval(WhoRemovalRequest request) {
            return base.Channel.WhoRemoval(request);
        }
        
        public bool WhoRemoval(string ObjectType, string ObjectID, Who_AddressType AddressType, string DateBegin, string DateEnd, string Country, string PostalCode, string HouseNr, string HouseNrAddition, string City, string Street, string District, out string LastError) {
            WhoRemovalRequest inValue = new WhoRemovalRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.AddressType = AddressType;
            inValue.DateBegin = DateBegin;
            inValue.DateEnd = DateEnd;
            inValue.Country = Country;
            inValue.PostalCode = PostalCode;
            inValue.HouseNr = HouseNr;
            inValue.HouseNrAddition = HouseNrAddition;
            inValue.City = City;
            inValue.Street = Street;
            inValue.District = District;
            WhoRemovalResponse retVal = ((CORSA72WSSoap)(this)).WhoRemoval(inValue);
            LastError = retVal.LastError;
            return retVal.WhoRemovalResult;
        }
        
        public System.Threading.Tasks.Task<WhoRemovalResponse> WhoRemovalAsync(WhoRemovalRequest request) {
            return base.Channel.WhoRemovalAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFieldValuesResponse CORSA72WSSoap.GetFieldValues(GetFieldValuesRequest request) {
            return base.Channel.GetFieldValues(request);
        }
        
        public bool GetFieldValues(string ObjectType, string ObjectID, string[] Fields, string[] References, out NameValue[] Values, out string LastError) {
            GetFieldValuesRequest inValue = new GetFieldValuesRequest();
            inValue.ObjectType = ObjectType;
            inValue.ObjectID = ObjectID;
            inValue.Fields = Fields;
            inValue.References = References;
            GetFieldValuesResponse retVal = ((CORSA72WSSoap)(this)).GetFieldValues(inValue);
            Values = retVal.Values;
            LastError = retVal.LastError;
            return retVal.GetFieldValuesResult;
        }
        
        public System.Threading.Tasks.Task<GetFieldValuesResponse> GetFieldValuesAsync(GetFieldValuesRequest request) {
            return base.Channel.GetFieldValuesAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEmployeeIdResponse CORSA72WSSoap.GetEmployeeId(GetEmployeeIdRequest request) {
            return base.Channel.GetEmployeeId(request);
        }
        
        public bool GetEmployeeId(string UserId, out string EmployeeId, out string LastError) {
            GetEmployeeIdRequest inValue = new GetEmployeeIdRequest();
            inValue.UserId = UserId;
            GetEmployeeIdResponse retVal = ((CORSA72WSSoap)(this)).GetEmployeeId(inValue);
            EmployeeId = retVal.EmployeeId;
            LastError = retVal.LastError;
            return retVal.GetEmployeeIdResult;
        }
        
        public System.Threading.Tasks.Task<GetEmployeeIdResponse> GetEmployeeIdAsync(GetEmployeeIdRequest request) {
            return base.Channel.GetEmployeeIdAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFieldsResponse CORSA72WSSoap.GetFields(GetFieldsRequest request) {
            return base.Channel.GetFields(request);
        }
        
        public bool GetFields(GetFields_Type gfType, string ObjectType, out FieldInfo[] FieldInfoData, out string LastError) {
            GetFieldsRequest inValue = new GetFieldsRequest();
            inValue.gfType = gfType;
            inValue.ObjectType = ObjectType;
            GetFieldsResponse retVal = ((CORSA72WSSoap)(this)).GetFields(inValue);
            FieldInfoData = retVal.FieldInfoData;
            LastError = retVal.LastError;
            return retVal.GetFieldsResult;
        }
        
        public System.Threading.Tasks.Task<GetFieldsResponse> GetFieldsAsync(GetFieldsRequest request) {
            return base.Channel.GetFieldsAsync(request);
        }
    }
}
