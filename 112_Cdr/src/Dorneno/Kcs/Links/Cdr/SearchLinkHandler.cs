using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Links.Dtos;
using Dorneno.Kcs.Links.Entities;
using Dorneno.Kcs.Links.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Links.Cdr
{
    /// <summary>
    /// Answers the hub's link search: a link whose title, description or url holds every word of
    /// one of the criteria (the full text search gives all three), or that was last changed before
    /// the date; only the links the user's local group privileges allow, bracketed by the search
    /// status.
    /// </summary>
    public class SearchLinkHandler : IHandleMessages<SearchLinkRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public SearchLinkHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchLinkHandler));
        }

        public async Task Handle(SearchLinkRequest message)
        {
            await UpdateSearchStatus(new List<string> { GetType().Namespace });
            var linkDtoList = new List<LinkDto>();
            try
            {
                linkDtoList = SearchLinks(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await AldevikBus.Send(_bus, HubQueueName.LINK, ExceptionTransmitter.GetMessageUsingException<LinkBusinessExceptionMessage>(message, ex));
            }
            foreach (var list in linkDtoList.Count > 0 ? linkDtoList.Split(HandlerSettings.ResultPerResponse) : new List<List<LinkDto>> { linkDtoList })
            {
                var response = new SearchLinkResponse(list) { Handler = GetType().FullName, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], SessionId = message.SessionId, UserId = message.UserId };
                await AldevikBus.Send(_bus, HubQueueName.LINK, response.InstantiateFrom(message));
            }
            await UpdateSearchStatus(new List<string>());
        }

        private List<LinkDto> SearchLinks(SearchLinkRequest message)
        {
            var alternatives = new List<string>();
            var parameters = new Dictionary<string, object>();
            foreach (var item in message.SearchDto?.StringCriteriaList ?? new List<StringCriteriaDto>())
            {
                string field = item.Name == "DORNENO.KCS.LINKS.DTOS.LINKDTO.TITLE" ? "l.Title"
                    : item.Name == "DORNENO.KCS.LINKS.DTOS.LINKDTO.DESCRIPTION" ? "l.Description"
                    : item.Name == "DORNENO.KCS.LINKS.DTOS.LINKDTO.URL" ? "l.Url" : null;
                var words = (item.Value ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (field == null || words.Length == 0)
                {
                    continue;
                }
                var conditions = new List<string>();
                foreach (var word in words)
                {
                    conditions.Add("upper(" + field + ") like :p" + parameters.Count);
                    parameters["p" + parameters.Count] = "%" + word.ToUpperInvariant() + "%";
                }
                alternatives.Add("(" + string.Join(" and ", conditions) + ")");
            }
            foreach (var item in message.SearchDto?.DateCriteriaList ?? new List<DateCriteriaDto>())
            {
                if (item.Name == "DORNENO.KCS.LINKS.DTOS.LINKDTO.LASTCHANGEDDATE" && item.Value.HasValue)
                {
                    alternatives.Add("l.LastChangedDate " + HqlQueryFunctions.GetOperator(item.CompareType.ToString()) + " :p" + parameters.Count);
                    parameters["p" + parameters.Count] = item.Value.Value;
                }
            }
            var linkDtoList = new List<LinkDto>();
            // A search without a criterion this store knows finds nothing.
            if (alternatives.Count == 0)
            {
                return linkDtoList;
            }
            using (PersistenceManager persistenceManager = new PersistenceManager())
            using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
            {
                var query = cdrPersistenceManager.Session.CreateQuery("select l from Dorneno.Kcs.Links.Entities.Link l where " + string.Join(" or ", alternatives));
                query.SetTimeout(-1);
                foreach (var parameter in parameters)
                {
                    query.SetParameter(parameter.Key, parameter.Value);
                }
                foreach (Link link in LinksHelper.FilterByLocalGroupPrivileges(query.List<Link>().ToList(), message.UserId))
                {
                    LinkDto linkDto = Link.ToDto(link);
                    linkDto.ObjectSource = GetType().Namespace;
                    linkDto.Partial = true;
                    linkDtoList.Add(linkDto);
                }
            }
            return linkDtoList;
        }

        private async Task UpdateSearchStatus(List<string> activeHandlers)
        {
            await AldevikBus.Send(_bus, HubQueueName.LINK, new SearchStatusUpdated { SearchStatus = new SearchStatusDto { ActiveHandlers = activeHandlers }, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId] });
        }
    }
}
