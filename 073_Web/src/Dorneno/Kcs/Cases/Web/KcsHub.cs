/*
 * Exposes SignalR hub methods that turn browser calls into bus request messages. Each request
 * method copies SessionId and UICulture from the connection's query string into a message and
 * passes it to RebusWeb.SendMessageFromHub. Methods that take a messageId use it as the
 * correlation id, and the others get a fresh GUID. LinkToCase reads client JSON with embedded type
 * names only after HasOnlyDtoTypeNames and IsDtoMemberType accept every $type in it. The
 * connection lifecycle overrides keep HubHelper's connection records in step with connects,
 * reconnects and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.Cases.Web
{
    public class KcsHub : Hub
    {
        /// <summary>
        /// The messageId gives both the reply group (the text before the first '|') and the
        /// correlation id of the request.
        /// </summary>
        public void Search(string query, bool isAllSourceRequest, AlternateSearchType alternateSearchType, string handler, string messageId, string sourceLocation)
        {
            using (var msg =
                new FullTextSearchCaseRequest
                {
                    AlternateSearchType = alternateSearchType,
                    Handler = handler,
                    Query = query,
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    IsAllSourceRequest = isAllSourceRequest,
                    SourceLocation = sourceLocation
                })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
        }        

        /// <summary>
        /// Sends a structured SearchDto instead of a free-text query and shares the same messageId
        /// handling as Search.
        /// </summary>
        public void AdvancedSearch(SearchDto searchDto, AlternateSearchType alternateSearchType, string handler, string messageId, string sourceLocation)
        {
            using (var msg =
                new SearchCaseRequest
                {
                    AlternateSearchType = alternateSearchType,
                    Handler = handler,
                    SearchDto = searchDto,
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    SourceLocation = sourceLocation
                })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
        }        

        /// <summary>
        /// No messageId is taken, so the reply group is a new GUID. It looks up one item through a
        /// single equality criterion on the case id field and routes it to the handler named by
        /// ObjectSource; a null partialDto throws here.
        /// </summary>
        public void FetchDetail(BaseDto partialDto)
        {
            using (var msg =
                new SearchCaseRequest
                {
                    SearchDto = new SearchDto
                    {
                        StringCriteriaList = new List<StringCriteriaDto>
                        {
                            new StringCriteriaDto
                            {
                                Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID",
                                CompareType = StringCompareType.Equal,
                                Value = partialDto.Id
                            }
                        }
                    },
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    Handler = partialDto.ObjectSource
                }
            )
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
            }
        }

        /// <summary>
        /// Unlike the search methods, this takes no messageId, so the reply group is a new GUID.
        /// </summary>
        public void LinkToCase(CaseEntityDto caseEntity, string caseObjectDtoJson, string documentType)
        {
            using (var msg =
                new LinkToCaseRequest
                {
                    CaseDto = caseEntity,
                    DocumentType = documentType,
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"]
                })
            {
                // The deserializer below resolves the type names written in the JSON, so the JSON
                // is read only when every $type passes the check; otherwise LinkItem keeps its
                // constructed value.
                if (HasOnlyDtoTypeNames(caseObjectDtoJson))
                {
                    msg.LinkItem = JsonConvert.DeserializeObject<CaseObjectDto>(caseObjectDtoJson, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
                }
                // When nothing was deserialized, the call returns without sending, and the client
                // gets no reply.
                if (msg.LinkItem != null)
                {
                    RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
                }
            }
        }

        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            var mainEntity = JConvert.Deserialize<SearchRelatedObject>(mainItem);
            var selectedEntityList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);

            // The entity search goes out only for the five entity kinds accepted by
            // IsValidRelatedToEntitySearch. The native search after it is always sent, even for a
            // null main item, and both use the same messageId.
            if (IsValidRelatedToEntitySearch(mainEntity))
            {
                using (var msg =
                    new SearchRelatedCaseToEntity
                    {
                        SessionId = Context.QueryString["SessionId"],
                        UICulture = Context.QueryString["UICulture"],
                        SearchRelatedObject = mainEntity
                    })
                {
                    RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
                }
            }

            using (var msg =
                new SearchRelatedCaseToNative
                {
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    SearchRelatedObjectList = selectedEntityList,
                    MainItem = mainEntity
                })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
        }

        /// <summary>
        /// Takes no messageId, so the reply group is a new GUID.
        /// </summary>
        public void GetHandlerRoles(string caseTypeId)
        {
            using (var msg =
                new GetHandlerRolesRequest
                {
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    EntityId = caseTypeId
                })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
            }
        }

        /// <summary>
        /// Returns false as soon as one $type is not a string or names a type that IsDtoMemberType
        /// rejects. For example, "System.Collections.Generic.List`1[[System.String, mscorlib]],
        /// mscorlib" resolves to List&lt;string&gt;, which passes; a name Type.GetType cannot
        /// resolve gives null and fails.
        /// </summary>
        private static bool HasOnlyDtoTypeNames(string json)
        {
            // Null input holds no type names and is accepted.
            if (json == null)
            {
                return true;
            }

            // Malformed JSON throws here. A bare value such as a string or number has no
            // properties, so it is accepted.
            var container = JToken.Parse(json) as JContainer;
            if (container == null)
            {
                return true;
            }

            // DescendantsAndSelf includes the root, so a $type at any depth is checked.
            foreach (var typeProperty in container.DescendantsAndSelf().OfType<JProperty>().Where(p => p.Name == "$type"))
            {
                if (typeProperty.Value.Type != JTokenType.String ||
                    !IsDtoMemberType(Type.GetType((string)typeProperty.Value, false)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Decides recursively whether a resolved type may appear in linked-item JSON; null, from
        /// an unresolved name, is rejected.
        /// </summary>
        private static bool IsDtoMemberType(Type type)
        {
            if (type == null)
            {
                return false;
            }

            // An array is judged by its element type; for example, Guid[] passes because Guid
            // does.
            if (type.IsArray)
            {
                return IsDtoMemberType(type.GetElementType());
            }

            // For a constructed generic type, this is the assembly of its generic definition.
            bool isDtoAssembly = type.Assembly == typeof(CaseObjectDto).Assembly || type.Assembly == typeof(BaseDto).Assembly;

            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                // Any generic definition in the namespace of List<> counts, so Dictionary<string,
                // int> passes because both of its arguments pass. Every argument, nested ones
                // included, must pass as well.
                bool isKnownDefinition = isDtoAssembly ||
                    definition == typeof(Nullable<>) ||
                    definition.Namespace == typeof(List<>).Namespace;
                return isKnownDefinition && type.GetGenericArguments().All(IsDtoMemberType);
            }

            // Enums from any assembly are allowed; framework types not in this list are rejected.
            return isDtoAssembly ||
                type == typeof(string) ||
                type.IsPrimitive ||
                type.IsEnum ||
                type == typeof(decimal) ||
                type == typeof(DateTime) ||
                type == typeof(DateTimeOffset) ||
                type == typeof(TimeSpan) ||
                type == typeof(Guid);
        }

        /// <summary>
        /// Returns true only for a non-null item whose non-empty ObjectType maps to case, contact,
        /// contact medium, organization or case relation.
        /// </summary>
        private bool IsValidRelatedToEntitySearch(SearchRelatedObject mainEntity)
        {
            bool retVal = false;
            if (mainEntity != null && !string.IsNullOrEmpty(mainEntity.ObjectType))
            {
                EntityFqdn mainEntityFqdn = mainEntity.ObjectType.ToEntityFqdn();
                if (mainEntityFqdn == EntityFqdn.DORNENO_KCS_CASES_DTOS_CASEENTITYDTO ||
                    mainEntityFqdn == EntityFqdn.DORNENO_KCS_CASES_DTOS_CONTACTENTITYDTO ||
                    mainEntityFqdn == EntityFqdn.DORNENO_KCS_CASES_DTOS_CONTACTMEDIUMENTITYDTO ||
                    mainEntityFqdn == EntityFqdn.DORNENO_KCS_CASES_DTOS_ORGANIZATIONENTITYDTO ||
                    mainEntityFqdn == EntityFqdn.DORNENO_KCS_CASES_DTOS_CASERELATIONENTITYDTO)
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Works like Search, but for case types and without a source location.
        /// </summary>
        public void SearchCaseType(string query, bool isAllSourceRequest, AlternateSearchType alternateSearchType, string handler, string messageId)
        {
            using (var msg =
                new FullTextSearchCaseTypeRequest
                {
                    AlternateSearchType = alternateSearchType,
                    Handler = handler,
                    Query = query,
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    IsAllSourceRequest = isAllSourceRequest
                })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
        }

        public void AdvancedSearchCaseType(SearchDto searchDto, AlternateSearchType alternateSearchType, string handler, string messageId)
        {
            using (var msg =
                new SearchCaseTypeRequest
                {
                    AlternateSearchType = alternateSearchType,
                    Handler = handler,
                    SearchDto = searchDto,
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"]
                })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
            }
        }

        /// <summary>
        /// Registers the connection under the session id from the query string; OnReconnected
        /// registers it again the same way.
        /// </summary>
        public override Task OnConnected()
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnConnected();
        }

        public override Task OnReconnected()
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnReconnected();
        }

        /// <summary>
        /// Removes this connection's record for the session, then updates the connection dictionary
        /// for this hub type.
        /// </summary>
        public override Task OnDisconnected(bool stopCalled)
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Has no body, so a call to it only makes the round trip to the server.
        /// </summary>
        public void Ping() { }
    }
}
