using System.Collections.Generic;
using System.Threading.Tasks;

using log4net;
using Microsoft.AspNet.SignalR;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;

namespace Dorneno.Kcs.Documents.Web
{
    /// Summary
    ///
    /// Represents the web hub for all application SignalR communication.
    /// communicates with all current websockets
    ///
    /// This hub should not hold references to documents nor have any knowledge of what documents there are.
    /// Summary
    public class KcsHub : Hub
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(KcsHub));

        /// <summary>
        /// Fetch documents which match search query.
        /// </summary>
        /// <param name="query">The query that should be used to find the documents.</param>
        /// <param name="isAllSourceRequest"> The request whether to search in all source type registed in KCS</param>
        /// <param name="handler">The documentSourceType</param>
        public void Search(string query, bool isAllSourceRequest, AlternateSearchType alternateSearchType, string handler, string messageId)
        {
            using (var fullTextSearchDocumentRequest = new FullTextSearchDocumentRequest()
            {
                AlternateSearchType = alternateSearchType,
                Handler = handler,
                Query = query,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                IsAllSourceRequest = isAllSourceRequest
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, fullTextSearchDocumentRequest);
            };
        }

        /// <summary>
        /// Fetch documents which match advanced search parameters.
        /// </summary>
        /// <param name="searchDto">The parameters that should be used to find the document.</param>
        /// <param name="handler">The documentSourceType</param>
        public void AdvancedSearch(SearchDto searchDto, AlternateSearchType alternateSearchType, string handler, string messageId)
        {
            using (var searchDocumentRequest = new SearchDocumentRequest
            {
                AlternateSearchType = alternateSearchType,
                Handler = handler,
                SearchDto = searchDto,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchDocumentRequest);
            }
        }

        /// <summary>
        /// fetch document detail
        /// </summary>
        /// <param name="partialDto"></param>
        public void FetchDetail(BaseDto partialDto)
        {
            using (var fetchDetailRequest = new SearchDocumentRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                Handler = partialDto.ObjectSource,
                SearchDto = new SearchDto()
                {
                    StringCriteriaList = new List<StringCriteriaDto>()
                        {
                            new StringCriteriaDto()
                            {
                                Name = "DORNENO.KCS.DOCUMENTS.DTOS.DOCUMENTDTO.IDENTIFICATION",
                                CompareType = StringCompareType.EqualsTo,
                                Value = partialDto.Id
                            }
                        }
                }
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, fetchDetailRequest);
            }
        }

        /// <summary>
        /// Search to get the count of pending document
        /// </summary>
        /// <param name="searchDto"></param>
        /// <param name="isCountRequest"></param>
        public void searchPendingDocument(SearchDto searchDto, bool isCountRequest)
        {
            using (var searchPendingDocumentRequest = new SearchPendingDocumentRequest
            {
                SearchDto = searchDto,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                IsCountRequest = isCountRequest,
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, searchPendingDocumentRequest);
            }
        }

        /// <summary>
        /// Handler for connection events from the clients.
        /// This will cause the hub to add the client to some groups, based on the identification passed via the query string.
        /// </summary>
        /// <returns>A task upon completion.</returns>
        public override Task OnConnected()
        {
            string sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

            return base.OnConnected();
        }

        /// <summary>
        /// Handler for reconnection events from the clients.
        /// This will cause the hub to add the client to some group.
        /// </summary>
        /// <returns>A task upon completion.</returns>
        public override Task OnReconnected()
        {
            string sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

            return base.OnReconnected();
        }

        /// <summary>
        /// Handler for disconnection events from the clients.
        /// This will cause the hub to remove the client from the groups.
        /// </summary>
        /// <param name="stopCalled"></param>
        /// <returns>A task upon completion.</returns>
        public override Task OnDisconnected(bool stopCalled)
        {
            string sessionId = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();

            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Download the specified document.
        /// </summary>
        /// <param name="fileDocumentDto">The document</param>
        public void downloadFileDocument(FileDocumentDto fileDocumentDto)
        {
            using (var fileDocumentDownloadRequest = new FileDocumentDownloadRequest()
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                FileDocument = fileDocumentDto,
                FileDocumentId = fileDocumentDto.Id,
                FileDocumentName = fileDocumentDto.FileName
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, fileDocumentDownloadRequest.SessionId, fileDocumentDownloadRequest);
            }
        }

        /// <summary>
        /// Method to be invoked when the Qs process needs to search for documents that are related to the specified object.
        /// </summary>
        /// <param name="mainItem">The object that is selected in Qs UI, for which the search needs to be performed.</param>
        /// <param name="subItemList">The list of the sub items of the main item, which have unique identification.</param>
        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            var mainObject = JConvert.Deserialize<SearchRelatedObject>(mainItem);
            var subItems = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
    
            if (IsValidRelatedToEntitySearch(mainObject))
            {
                using (var searchRelatedDocumentRequest = new Dorneno.Kcs.Documents.Messages.SearchRelatedDocumentToEntity
                {
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    SearchRelatedObject = mainObject
                })
                {
                    RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchRelatedDocumentRequest);
                }
            }

            using (var searchRelatedDocumentRequest = new Dorneno.Kcs.Documents.Messages.SearchRelatedDocumentToNative
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                SearchRelatedObjectList = subItems,
                MainItem = mainObject
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchRelatedDocumentRequest);
            }

            using (var searchRelatedDocumentRequest = new Dorneno.Kcs.Documents.Messages.SearchRelatedFileDocumentToEntity
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                SearchRelatedObject = mainObject
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchRelatedDocumentRequest);
            }
        }

        public void AddDocumentAsContact(string contactHistoryId, List<string> caseIdList)
        {
            using (var addDocumentAsContactHistoryRequest = new AddDocumentAsContactHistoryRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                ContactHistoryId = contactHistoryId,
                CaseIdList = caseIdList
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, addDocumentAsContactHistoryRequest);
            }
        }

        public void GetDocumentTypes(string caseTypeId)
        {
            using (var getDocumentTypesRequest = new GetDocumentTypesRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                EntityId = caseTypeId
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, getDocumentTypesRequest);
            }
        }

        public void GetMergeTemplates(string ticketId, string collectionId)
        {
            _logger.DebugFormat("Received GetMergeTemplates request for collectionid '{0}'", collectionId);

            using (var getMergeTemplatesRequest = new GetMergeTemplatesRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                TicketId = ticketId,
                CollectionId = collectionId
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, getMergeTemplatesRequest);
            }
        }

        /// <summary>
        /// Method to lock the document
        /// </summary>
        /// <param name="documentUniqueId"></param>
        public void LockDocument(string documentUniqueId)
        {
            using (var externaldocumentLockRequest = new LockDocumentRequest
            {
                DocumentId = documentUniqueId,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, externaldocumentLockRequest);
            }
        }

        /// <summary>
        /// Method to unlock the document for kcs web client
        /// </summary>
        /// <param name="documentUniqueId"></param>
        public void UnlockDocument(string documentUniqueId)
        {
            using (var unlockDocumentRequest = new UnlockDocumentRequest
            {
                DocumentId = documentUniqueId,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, unlockDocumentRequest);
            }
        }

        /// <summary>
        /// Compute statistic count for a given entity
        /// </summary>
        /// <param name="filterBy">The name of the column to filter the count</param>
        /// <param name="filterOption">The type of the filter</param>
        /// <param name="condition">The counting condition</param>
        public void FetchEntityStatistic(string filterBy, string filterOption, string condition, string uniqueId)
        {
            using (var fetchEntityStatisticRequest = new FetchEntityStatisticRequest()
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                FilterBy = filterBy,
                FilterOption = filterOption,
                Condition = condition,
                UniqueId = uniqueId
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, fetchEntityStatisticRequest);
            }
        }

        private bool IsValidRelatedToEntitySearch(SearchRelatedObject mainEntity)
        {
            var isValid = false;

            if (mainEntity != null && !string.IsNullOrEmpty(mainEntity.ObjectType))
            {
                var kcsEntityFullName = mainEntity.ObjectType.ToEntityFqdn();

                if (kcsEntityFullName == EntityFqdn.Case ||
                     kcsEntityFullName == EntityFqdn.CaseInvolvement ||
                     kcsEntityFullName == EntityFqdn.Coupling ||
                     kcsEntityFullName == EntityFqdn.Workflow)
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Ping method.
        /// </summary>
        public void Ping()
        {

        }
    }
}
