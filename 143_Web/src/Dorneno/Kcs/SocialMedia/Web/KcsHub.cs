/*
 * Turns SignalR client calls into bus request messages. Each public hub method builds one request
 * and stamps it with the SessionId and UICulture from the connection's query string. It then
 * passes the request and the caller's connection id to RebusWeb.SendMessageFromHub, which joins
 * the connection to a group and sends the message. Methods that take a messageId pass it on as the
 * correlation id, and the rest let the sender generate a fresh GUID. The connection lifecycle
 * overrides keep HubHelper's record of connections per session in step with SignalR.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Microsoft.AspNet.SignalR;

namespace Dorneno.Kcs.SocialMedia.Web
{
    /// <summary>
    /// Every call reads the session and culture from the query string afresh rather than keeping
    /// them, so a hub instance holds no state of its own beyond what SignalR supplies in Context.
    /// </summary>
    public class KcsHub : Hub
    {
        /// <summary>
        /// Free-text search; messageId becomes the correlation id, and its part before the first
        /// '|' names the group the connection joins, e.g. "abc|7" joins group "abc".
        /// </summary>
        public void Search(string query, SocialMediaType type, string messageId)
        {
            var message = new FullTextSearchSocialMediaRequest
            {
                Query = query,
                Type = type,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]            
            };
            // The request is disposed only after it has been handed to the bus, and
            // SendMessageFromHub blocks until the send completes, so the message is never disposed
            // while it is being sent.
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, message);
            }
        }

        /// <summary>
        /// Structured search that is routed the same way as Search, with the criteria in the DTO
        /// plus the target type and search type.
        /// </summary>
        public void AdvancedSearch(SearchDto searchDto, SocialMediaType type, SocialMediaSearchType searchType, string messageId)
        {
            var message = new SearchSocialMediaRequest
            {
                SearchDto = searchDto,
                Type = type,
                SearchType = searchType,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, message);
            }
        }

        /// <summary>
        /// Asks for the full WhatsApp record behind a partial DTO; partialDto must not be null,
        /// because its ObjectSource is read to fill Handler. No messageId is taken, so a new GUID
        /// becomes both the correlation id and the group.
        /// </summary>
        public void FetchWhatsAppDetail(WhatsAppDto partialDto)
        {
            var message = new FetchSocialMediaDetailRequest
            {
                PartialDto = partialDto,
                Type = SocialMediaType.WhatsApp,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                Handler = partialDto.ObjectSource,
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Same as FetchWhatsAppDetail with the type set to Twitter; partialDto must not be null
        /// for the same reason.
        /// </summary>
        public void FetchTwitterDetail(TwitterDto partialDto)
        {
            var message = new FetchSocialMediaDetailRequest
            {
                PartialDto = partialDto,
                Type = SocialMediaType.Twitter,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                Handler = partialDto.ObjectSource
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Same as FetchWhatsAppDetail with the type set to Facebook; partialDto must not be null
        /// for the same reason.
        /// </summary>
        public void FetchFacebookDetail(FacebookDto partialDto)
        {
            var message = new FetchSocialMediaDetailRequest
            {
                PartialDto = partialDto,
                Type = SocialMediaType.Facebook,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                Handler = partialDto.ObjectSource
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Carries only session and culture; messageId is what ties the correlation id and group to
        /// the caller's request.
        /// </summary>
        public void FetchSocialMediaMessageCount(string messageId)
        {
            var message = new FetchSocialMediaMessageCountRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, message);
            }
        }

        /// <summary>
        /// The contact DTO is forwarded unchanged, with no check made here.
        /// </summary>
        public void StartHandlingMessage(SocialMediaContactDto messageDto)
        {
            var message = new StartHandlingMessageRequest
            {
                SocialMediaMessageDto = messageDto,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Takes two JSON strings, one main item and a list of related items. Up to two messages go
        /// out, both under the same messageId: an entity search only when the main item passes
        /// IsValidRelatedToEntitySearch, then a native search that is sent in every case.
        /// </summary>
        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            var mainObject = JConvert.Deserialize<SearchRelatedObject>(mainItem);
            var relatedList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);

            if (IsValidRelatedToEntitySearch(mainObject))
            {
                var messageToEntity = new SearchRelatedSocialMediaToEntity
                {
                    SessionId = Context.QueryString["SessionId"],
                    UICulture = Context.QueryString["UICulture"],
                    SearchRelatedObject = mainObject,
                };
                using (messageToEntity)
                {
                    RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, messageToEntity);
                }
            }

            // Sent whether or not the check above passed, carrying both the related list and the
            // main item.
            var messageToNative = new SearchRelatedSocialMediaToNative
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                SearchRelatedObjectList = relatedList,
                MainItem = mainObject,
            };
            using (messageToNative)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, messageToNative);
            }
        }

        /// <summary>
        /// Registers the connection under the query-string session id before SignalR's own connect
        /// handling runs.
        /// </summary>
        public override Task OnConnected()
        {
            string id = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, id);
            return base.OnConnected();
        }

        /// <summary>
        /// Registers the connection again on reconnect, the same way as OnConnected.
        /// </summary>
        public override Task OnReconnected()
        {
            string id = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, id);
            return base.OnReconnected();
        }

        /// <summary>
        /// Removes the connection from the session record, then calls RemoveConnectionToDictionary,
        /// the counterpart of the AddConnectionToDictionary call made on every send.
        /// </summary>
        public override Task OnDisconnected(bool stopCalled)
        {
            string id = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, id);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();
            return base.OnDisconnected(stopCalled);
        }
        
        /// <summary>
        /// Hands a message over to another handler; messageHandlingId is carried in SocialMediaId.
        /// </summary>
        public void ReassignMessage(string newHandlerId, SocialMediaType type, string messageHandlingId)
        {
            var message = new ReassignMessageRequest
            {
                NewHandlerId = newHandlerId,
                SocialMediaId = messageHandlingId,
                Type = type,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Parameter order is memo first, then the id, the reverse of the message's property order.
        /// </summary>
        public void UpdateSocialMediaMemo(string memo, string socialMediaId)
        {
            var message = new UpdateSocialMediaMemoRequest
            {
                SocialMediaId = socialMediaId,
                Memo = memo,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Carries only session and culture, so the request is identified by the session alone.
        /// </summary>
        public void LinkSocialMedia()
        {
            var message = new LinkSocialMediaRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Returns true only when the main object is non-null, has a non-empty ObjectType, and that
        /// type maps through ToEntityFqdn to one of the two EntityFqdn values below; null, empty or
        /// any other type gives false.
        /// </summary>
        private bool IsValidRelatedToEntitySearch(SearchRelatedObject mainEntity)
        {
            var isValid = false;

            if (mainEntity != null && !string.IsNullOrEmpty(mainEntity.ObjectType))
            {
                var entityFqdn = mainEntity.ObjectType.ToEntityFqdn();
                if (entityFqdn == EntityFqdn.Dorneno_Cmc_Facade_Proxy_Communication_Caseworker ||
                    entityFqdn == EntityFqdn.Dorneno_Cmc_Facade_Proxy_Communication_DepartmentCase)
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Requests statistics for the given role id, using a fresh GUID as correlation id and
        /// group.
        /// </summary>
        public void FetchStatistic(string roleId)
        {
            var message = new FetchStatisticRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                RoleId = roleId
            };
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// The filter values are passed through unchanged as strings, and no validation happens
        /// here.
        /// </summary>
        public void FetchEntityStatistic(string filterBy, string filterOption, string condition, string uniqueId)
        {
            FetchEntityStatisticRequest message = new FetchEntityStatisticRequest();
            message.SessionId = Context.QueryString["SessionId"];
            message.UICulture = Context.QueryString["UICulture"];
            message.FilterBy = filterBy;
            message.FilterOption = filterOption;
            message.Condition = condition;
            message.UniqueId = uniqueId;
            using (message)
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }
    }
}
