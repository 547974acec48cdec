// Message contracts of the generated OpusWebService client (the request and response wrappers that
// OpusWebServiceSoapClient in Reference.cs builds and reads), written from that client's calls.
#pragma warning disable 1591

namespace Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateSessionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateSession", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public ActivateSessionRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class ActivateSessionRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string username;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string password;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ActivateSessionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateSessionResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public ActivateSessionResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class ActivateSessionResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SessionTO ActivateSessionResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class StartSessionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartSession", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public StartSessionRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class StartSessionRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Guid applicationId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class StartSessionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartSessionResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public StartSessionResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class StartSessionResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SessionTO StartSessionResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExecuteSearchCommandRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExecuteSearchCommand", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public ExecuteSearchCommandRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class ExecuteSearchCommandRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public SearchCommandTO command;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExecuteSearchCommandResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExecuteSearchCommandResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public ExecuteSearchCommandResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class ExecuteSearchCommandResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SearchResultTO[] ExecuteSearchCommandResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllNodesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllNodes", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetAllNodesRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetAllNodesRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Guid treeIndexId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllNodesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllNodesResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetAllNodesResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetAllNodesResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IndexNodeTO[] GetAllNodesResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetChildNodesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetChildNodes", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetChildNodesRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetChildNodesRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.Nullable<System.Guid> treeIndexId;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public System.Nullable<System.Guid> parentNodeId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetChildNodesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetChildNodesResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetChildNodesResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetChildNodesResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IndexNodeTO[] GetChildNodesResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetEntityRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEntity", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetEntityRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetEntityRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Guid entityId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetEntityResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEntityResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetEntityResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetEntityResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public EntityTO GetEntityResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetEntityTypesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEntityTypes", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetEntityTypesRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetEntityTypesRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetEntityTypesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEntityTypesResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetEntityTypesResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetEntityTypesResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public EntityTypeTO[] GetEntityTypesResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetMainPropertyCategoriesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMainPropertyCategories", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetMainPropertyCategoriesRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetMainPropertyCategoriesRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetMainPropertyCategoriesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMainPropertyCategoriesResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetMainPropertyCategoriesResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetMainPropertyCategoriesResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MainPropertyCategoryTO[] GetMainPropertyCategoriesResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNodeRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNode", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetNodeRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetNodeRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Guid nodeId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetNodeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNodeResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetNodeResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetNodeResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IndexNodeTO GetNodeResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPropertiesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetProperties", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetPropertiesRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetPropertiesRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Guid entityTypeId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPropertiesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPropertiesResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetPropertiesResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetPropertiesResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public PropertyTO[] GetPropertiesResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPropertyValueRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPropertyValue", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetPropertyValueRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetPropertyValueRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Guid entityId;
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Guid propertyId;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPropertyValueResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPropertyValueResponse", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetPropertyValueResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetPropertyValueResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public PropertyValueTO GetPropertyValueResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetTreeIndicesRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTreeIndices", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService", Order=0)]
        public GetTreeIndicesRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class GetTreeIndicesRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid sessionId;
    }
}
