#pragma warning disable 1591

namespace Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyTypeEnum", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public enum PropertyTypeEnum : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Boolean = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Currency = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Entities = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Entity = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gender = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Guid = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IndexNodes = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Integer = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        XHtml = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Xml = 11,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchDepth", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public enum SearchDepth : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shallow = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deep = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", ConfigurationName="OpusWebService.OpusWebServiceSoap")]
    public interface OpusWebServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/ActivateSessio" +
            "n", ReplyAction="*")]
        ActivateSessionResponse ActivateSession(ActivateSessionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/ActivateSessio" +
            "n", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateSessionResponse> ActivateSessionAsync(ActivateSessionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/StartSession", ReplyAction="*")]
        StartSessionResponse StartSession(StartSessionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/StartSession", ReplyAction="*")]
        System.Threading.Tasks.Task<StartSessionResponse> StartSessionAsync(StartSessionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/ExecuteSearchComma" +
            "nd", ReplyAction="*")]
        ExecuteSearchCommandResponse ExecuteSearchCommand(ExecuteSearchCommandRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/ExecuteSearchComma" +
            "nd", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecuteSearchCommandResponse> ExecuteSearchCommandAsync(ExecuteSearchCommandRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetAllNodes", ReplyAction="*")]
        GetAllNodesResponse GetAllNodes(GetAllNodesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetAllNodes", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllNodesResponse> GetAllNodesAsync(GetAllNodesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetChildNodes", ReplyAction="*")]
        GetChildNodesResponse GetChildNodes(GetChildNodesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetChildNodes", ReplyAction="*")]
        System.Threading.Tasks.Task<GetChildNodesResponse> GetChildNodesAsync(GetChildNodesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetEntity", ReplyAction="*")]
        GetEntityResponse GetEntity(GetEntityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetEntity", ReplyAction="*")]
        System.Threading.Tasks.Task<GetEntityResponse> GetEntityAsync(GetEntityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetEntityTypes", ReplyAction="*")]
        GetEntityTypesResponse GetEntityTypes(GetEntityTypesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetEntityTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<GetEntityTypesResponse> GetEntityTypesAsync(GetEntityTypesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetMainPropert" +
            "yCategories", ReplyAction="*")]
        GetMainPropertyCategoriesResponse GetMainPropertyCategories(GetMainPropertyCategoriesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetMainPropert" +
            "yCategories", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMainPropertyCategoriesResponse> GetMainPropertyCategoriesAsync(GetMainPropertyCategoriesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetNode", ReplyAction="*")]
        GetNodeResponse GetNode(GetNodeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetNode", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNodeResponse> GetNodeAsync(GetNodeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetProperties", ReplyAction="*")]
        GetPropertiesResponse GetProperties(GetPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetProperties", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPropertiesResponse> GetPropertiesAsync(GetPropertiesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetPropertyValu" +
            "e", ReplyAction="*")]
        GetPropertyValueResponse GetPropertyValue(GetPropertyValueRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetPropertyValu" +
            "e", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPropertyValueResponse> GetPropertyValueAsync(GetPropertyValueRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetTreeIndices", ReplyAction="*")]
        GetTreeIndicesResponse GetTreeIndices(GetTreeIndicesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService/GetTreeIndices", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTreeIndicesResponse> GetTreeIndicesAsync(GetTreeIndicesRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTreeIndicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTreeIndicesResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetTreeIndicesResponseBody Body;
        
        public GetTreeIndicesResponse() {
        }
        
        public GetTreeIndicesResponse(GetTreeIndicesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetTreeIndicesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.TreeIndexTO[] GetTreeIndicesResult;

        public GetTreeIndicesResponseBody() {
        }
        
        public GetTreeIndicesResponseBody(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.TreeIndexTO[] GetTreeIndicesResult) {
            this.GetTreeIndicesResult = GetTreeIndicesResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OpusWebServiceSoapClient : System.ServiceModel.ClientBase<OpusWebServiceSoap>, OpusWebServiceSoap {
        
        public OpusWebServiceSoapClient() {
        }
        
        public OpusWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OpusWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OpusWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OpusWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.ActivateSession(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequest request) {
            return base.Channel.ActivateSession(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.SessionTO ActivateSession(System.Guid sessionId, string username, string password) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.username = username;
            inValue.Body.password = password;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).ActivateSession(inValue);
            return retVal.Body.ActivateSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.ActivateSessionAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequest request) {
            return base.Channel.ActivateSessionAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionResponse> ActivateSessionAsync(System.Guid sessionId, string username, string password) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ActivateSessionRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.username = username;
            inValue.Body.password = password;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).ActivateSessionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.StartSession(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequest request) {
            return base.Channel.StartSession(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.SessionTO StartSession(string username, string password, System.Guid applicationId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.applicationId = applicationId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).StartSession(inValue);
            return retVal.Body.StartSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.StartSessionAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequest request) {
            return base.Channel.StartSessionAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionResponse> StartSessionAsync(string username, string password, System.Guid applicationId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.StartSessionRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.applicationId = applicationId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).StartSessionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.ExecuteSearchCommand(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequest request) {
            return base.Channel.ExecuteSearchCommand(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.SearchResultTO[] ExecuteSearchCommand(System.Guid sessionId, Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.SearchCommandTO command) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.command = command;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).ExecuteSearchCommand(inValue);
            return retVal.Body.ExecuteSearchCommandResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.ExecuteSearchCommandAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequest request) {
            return base.Channel.ExecuteSearchCommandAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandResponse> ExecuteSearchCommandAsync(System.Guid sessionId, Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.SearchCommandTO command) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.ExecuteSearchCommandRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.command = command;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).ExecuteSearchCommandAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetAllNodes(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequest request) {
            return base.Channel.GetAllNodes(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.IndexNodeTO[] GetAllNodes(System.Guid sessionId, System.Guid treeIndexId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.treeIndexId = treeIndexId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetAllNodes(inValue);
            return retVal.Body.GetAllNodesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetAllNodesAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequest request) {
            return base.Channel.GetAllNodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesResponse> GetAllNodesAsync(System.Guid sessionId, System.Guid treeIndexId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetAllNodesRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.treeIndexId = treeIndexId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetAllNodesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetChildNodes(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequest request) {
            return base.Channel.GetChildNodes(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.IndexNodeTO[] GetChildNodes(System.Guid sessionId, System.Nullable<System.Guid> treeIndexId, System.Nullable<System.Guid> parentNodeId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.treeIndexId = treeIndexId;
            inValue.Body.parentNodeId = parentNodeId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetChildNodes(inValue);
            return retVal.Body.GetChildNodesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetChildNodesAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequest request) {
            return base.Channel.GetChildNodesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesResponse> GetChildNodesAsync(System.Guid sessionId, System.Nullable<System.Guid> treeIndexId, System.Nullable<System.Guid> parentNodeId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetChildNodesRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.treeIndexId = treeIndexId;
            inValue.Body.parentNodeId = parentNodeId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetChildNodesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetEntity(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequest request) {
            return base.Channel.GetEntity(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.EntityTO GetEntity(System.Guid sessionId, System.Guid entityId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.entityId = entityId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetEntity(inValue);
            return retVal.Body.GetEntityResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetEntityAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequest request) {
            return base.Channel.GetEntityAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityResponse> GetEntityAsync(System.Guid sessionId, System.Guid entityId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.entityId = entityId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetEntityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetEntityTypes(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequest request) {
            return base.Channel.GetEntityTypes(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.EntityTypeTO[] GetEntityTypes(System.Guid sessionId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequestBody();
            inValue.Body.sessionId = sessionId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetEntityTypes(inValue);
            return retVal.Body.GetEntityTypesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetEntityTypesAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequest request) {
            return base.Channel.GetEntityTypesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesResponse> GetEntityTypesAsync(System.Guid sessionId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetEntityTypesRequestBody();
            inValue.Body.sessionId = sessionId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetEntityTypesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetMainPropertyCategories(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequest request) {
            return base.Channel.GetMainPropertyCategories(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.MainPropertyCategoryTO[] GetMainPropertyCategories(System.Guid sessionId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequestBody();
            inValue.Body.sessionId = sessionId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetMainPropertyCategories(inValue);
            return retVal.Body.GetMainPropertyCategoriesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetMainPropertyCategoriesAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequest request) {
            return base.Channel.GetMainPropertyCategoriesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesResponse> GetMainPropertyCategoriesAsync(System.Guid sessionId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetMainPropertyCategoriesRequestBody();
            inValue.Body.sessionId = sessionId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetMainPropertyCategoriesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetNode(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequest request) {
            return base.Channel.GetNode(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.IndexNodeTO GetNode(System.Guid sessionId, System.Guid nodeId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.nodeId = nodeId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetNode(inValue);
            return retVal.Body.GetNodeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetNodeAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequest request) {
            return base.Channel.GetNodeAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeResponse> GetNodeAsync(System.Guid sessionId, System.Guid nodeId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetNodeRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.nodeId = nodeId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetNodeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetProperties(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequest request) {
            return base.Channel.GetProperties(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.PropertyTO[] GetProperties(System.Guid sessionId, System.Guid entityTypeId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.entityTypeId = entityTypeId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetProperties(inValue);
            return retVal.Body.GetPropertiesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetPropertiesAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequest request) {
            return base.Channel.GetPropertiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesResponse> GetPropertiesAsync(System.Guid sessionId, System.Guid entityTypeId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertiesRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.entityTypeId = entityTypeId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetPropertiesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetPropertyValue(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequest request) {
            return base.Channel.GetPropertyValue(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.PropertyValueTO GetPropertyValue(System.Guid sessionId, System.Guid entityId, System.Guid propertyId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.entityId = entityId;
            inValue.Body.propertyId = propertyId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetPropertyValue(inValue);
            return retVal.Body.GetPropertyValueResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetPropertyValueAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequest request) {
            return base.Channel.GetPropertyValueAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueResponse> GetPropertyValueAsync(System.Guid sessionId, System.Guid entityId, System.Guid propertyId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetPropertyValueRequestBody();
            inValue.Body.sessionId = sessionId;
            inValue.Body.entityId = entityId;
            inValue.Body.propertyId = propertyId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetPropertyValueAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesResponse Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetTreeIndices(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequest request) {
            return base.Channel.GetTreeIndices(request);
        }
        
        public Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.TreeIndexTO[] GetTreeIndices(System.Guid sessionId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequestBody();
            inValue.Body.sessionId = sessionId;
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesResponse retVal = ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetTreeIndices(inValue);
            return retVal.Body.GetTreeIndicesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesResponse> Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap.GetTreeIndicesAsync(Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequest request) {
            return base.Channel.GetTreeIndicesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesResponse> GetTreeIndicesAsync(System.Guid sessionId) {
            Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequest inValue = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequest();
            inValue.Body = new Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.GetTreeIndicesRequestBody();
            inValue.Body.sessionId = sessionId;
            return ((Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService.OpusWebServiceSoap)(this)).GetTreeIndicesAsync(inValue);
        }
    }
}
#pragma warning restore 1591
