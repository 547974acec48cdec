/*
 * Exposes a SignalR hub whose client-callable methods turn browser calls into bus requests. Each
 * method builds a request, copies SessionId and UICulture from the connection's query string, and
 * passes it to RebusWeb.SendMessageFromHub. Connect, reconnect and disconnect events keep
 * HubHelper's connection records in line with the SessionId. A plain text search is turned into
 * date or text criteria by ParseTaskFullTextQuery. Delete requests arrive as JSON, and a nested
 * binder limits which types that JSON may name.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Messages;
using log4net;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Files.Web
{
    public class KcsHub : Hub
    {
        private ILog _logger = log4net.LogManager.GetLogger(typeof(KcsHub));
        public KcsHub()
        {

        }

        /// <summary>
        /// Connect and reconnect both register the connection under the SessionId from the query
        /// string, so a reconnected client is tracked again.
        /// </summary>
        public override Task OnConnected() 
        {
            _logger.Debug("on Connected event fired");
            string sessionId = this.Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnConnected();
        }

        public override Task OnReconnected() 
        {
            _logger.Debug("on Reconnected event fired");
            string sessionId = this.Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnReconnected();
        }

        /// <summary>
        /// Removes the connection from its session, then clears HubHelper's connection dictionary
        /// entry for this hub.
        /// </summary>
        public override Task OnDisconnected(bool stopCalled)
        {
            _logger.Debug("on Disconnected event fired");
            string sessionId = this.Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// The messageId goes in as the session id. Its first '|' segment becomes the reply group,
        /// and the full value becomes the correlation id.
        /// </summary>
        public void Search(string query, string messageId, bool isAllSourceRequest)
        {
            _logger.Debug("search method called");
            
            // The request object is disposed once SendMessageFromHub returns, because the send
            // blocks until it is finished.
            using (SearchFileRequest req = new SearchFileRequest{ SearchDto = ParseTaskFullTextQuery(query) })
            {
                req.SessionId = this.Context.QueryString["SessionId"];
                req.UICulture = this.Context.QueryString["UICulture"];
                // Only the plain search sets IsAllSourceRequest; AdvancedSearch leaves it at its
                // default.
                req.IsAllSourceRequest = isAllSourceRequest;
                RebusWeb.SendMessageFromHub<KcsHub>(this.Context.ConnectionId, messageId, req);
            }
        }

        public void AdvancedSearch(SearchDto searchDto, string messageId)
        {
            _logger.Debug("advance search method called");
            using (SearchFileRequest req = new SearchFileRequest{ SearchDto = searchDto })
            {
                req.SessionId = this.Context.QueryString["SessionId"];
                req.UICulture = this.Context.QueryString["UICulture"];
                RebusWeb.SendMessageFromHub<KcsHub>(this.Context.ConnectionId, messageId, req);
            }
        }

        public void DeleteFile(string deleteFileRequest)
        {
            _logger.Debug("delete file method called");
            // A null or empty payload returns without sending anything.
            if (String.IsNullOrEmpty(deleteFileRequest))
            {
                return;
            }
            String inputString = deleteFileRequest;
            var options = new JsonSerializerSettings();
            // With Auto handling, type names embedded in the JSON are honoured, but only for types
            // that KcsTypesBinder accepts. Any other type aborts deserialization with an
            // exception.
            options.TypeNameHandling = TypeNameHandling.Auto;
            options.SerializationBinder = new KcsTypesBinder();
            using(DeleteFileRequest req = JsonConvert.DeserializeObject<DeleteFileRequest>(inputString, options))
            {
                req.SessionId = this.Context.QueryString["SessionId"];
                req.UICulture = this.Context.QueryString["UICulture"];
                // No messageId is passed, so a new GUID is used as the group and correlation id.
                RebusWeb.SendMessageFromHub<KcsHub>(this.Context.ConnectionId, req);
            }
        }

        public void FetchDetail(FileDto fileDto, List<FileDto> fileDtoList)
        {
            _logger.Debug("fetch detail method called");
            using (FetchFileDetailRequest req = new FetchFileDetailRequest { PartialDto = fileDto, FileDtoList = fileDtoList })
            {
                req.SessionId = this.Context.QueryString["SessionId"];
                req.UICulture = this.Context.QueryString["UICulture"];
                RebusWeb.SendMessageFromHub<KcsHub>(this.Context.ConnectionId, req);
            }
        }

        public void FetchFileFromLocation()
        {
            _logger.Debug("fetch file from location method called");
            using (FetchFileToLinkRequest req = new FetchFileToLinkRequest())
            {
                req.SessionId = this.Context.QueryString["SessionId"];
                req.UICulture = this.Context.QueryString["UICulture"];
                RebusWeb.SendMessageFromHub<KcsHub>(this.Context.ConnectionId, req);
            }
        }

        public void Ping()
        {
            //do nothing, just a test to see browser is connected
        }

        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            using (SearchRelatedFileToNative req = new SearchRelatedFileToNative())
            {
                req.SessionId = this.Context.QueryString["SessionId"];
                req.UICulture = this.Context.QueryString["UICulture"];
                // Both arguments arrive as JSON strings and are deserialized separately into the
                // main item and the related-item list.
                req.MainItem = JConvert.Deserialize<SearchRelatedObject>(mainItem);
                req.SearchRelatedObjectList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);

                RebusWeb.SendMessageFromHub<KcsHub>(this.Context.ConnectionId, messageId, req );
            }
        }

        public void DownloadFile(FileDto fileDocumentDto)
        {
            using (FileDownloadRequest req = new FileDownloadRequest())
            {
                req.SessionId = this.Context.QueryString["SessionId"];
                req.UICulture = this.Context.QueryString["UICulture"];
                req.FileDocument = fileDocumentDto;
                // The SessionId itself is the correlation id here. A client with no SessionId in
                // its query string makes the split in SendMessageFromHub throw.
                RebusWeb.SendMessageFromHub<KcsHub>(this.Context.ConnectionId, req.SessionId, req);
            }
        }

        /// <summary>
        /// Returns null for null or empty input. A string that StringFunctions.IsDate recognises
        /// becomes one created-on equality criterion. Any other string becomes three Contains
        /// criteria, on title, description and name, each holding the whole query, so "report"
        /// yields three entries with the value "report".
        /// </summary>
        private static SearchDto ParseTaskFullTextQuery(string fullTextQuery)
        {
            if (String.IsNullOrEmpty(fullTextQuery))
            {
                return null;
            }
            SearchDto newSearchDto = new SearchDto();
            DateTime parsedDate;
            if (StringFunctions.IsDate(fullTextQuery, out parsedDate))
            {
               newSearchDto.DateCriteriaList = new List<DateCriteriaDto>();
               DateCriteriaDto dateCriteria = new DateCriteriaDto() { CompareType =  DateCompareType.EqualsTo, Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.CREATEDON", Value = parsedDate};
               newSearchDto.DateCriteriaList.Add(dateCriteria);
            }
            else
            {

                newSearchDto.StringCriteriaList = new List<StringCriteriaDto>();
                StringCriteriaDto stringCriteria;
                stringCriteria = new StringCriteriaDto() { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.TITLE", Value = fullTextQuery };
                newSearchDto.StringCriteriaList.Add(stringCriteria);

                stringCriteria = new StringCriteriaDto() { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.DESCRIPTION", Value = fullTextQuery };
                newSearchDto.StringCriteriaList.Add(stringCriteria);

                stringCriteria = new StringCriteriaDto() { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.FILES.DTOS.FILEDTO.NAME", Value = fullTextQuery };
                newSearchDto.StringCriteriaList.Add(stringCriteria);
            }

            return newSearchDto;
        }

        /// <summary>
        /// Type resolution passes two gates. The assembly name given in the JSON must start with
        /// the prefix, and then the resolved type, with its generic arguments, is checked by
        /// IsAllowed.
        /// </summary>
        private sealed class KcsTypesBinder : DefaultSerializationBinder
        {
            private const string AllowedAssemblyPrefix = "Dorneno.Kcs.";

            public override Type BindToType(string assemblyName, string typeName)
            {
                // A type name without an assembly name is rejected before any lookup.
                if (assemblyName == null || !assemblyName.StartsWith(AllowedAssemblyPrefix, StringComparison.Ordinal))
                {
                    throw new JsonSerializationException("Type not allowed: " + typeName);
                }
                Type type = base.BindToType(assemblyName, typeName);
                if (!IsAllowed(type))
                {
                    throw new JsonSerializationException("Type not allowed: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Checks the assembly the type actually loaded from, not the name given in the JSON,
            /// and then checks each generic argument recursively.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                // Primitives and string pass regardless of their assembly, so a prefixed generic
                // type such as X<int> is accepted.
                if (type.IsPrimitive || type == typeof(string))
                {
                    return true;
                }
                // A framework generic such as List<T> fails here even when its argument is a
                // prefixed type, because List's own assembly does not match.
                if (!type.Assembly.GetName().Name.StartsWith(AllowedAssemblyPrefix, StringComparison.Ordinal))
                {
                    return false;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
