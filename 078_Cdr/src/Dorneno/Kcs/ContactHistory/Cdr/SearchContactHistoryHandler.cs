using log4net;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Authorization;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// Answers the searches that the coordinator publishes: the contact histories whose subject,
    /// memo, contact person, e-mail, phone number or case number hold the query text (all of them
    /// for an empty query), newest first, limited to the handlers the user may see. SearchStarted,
    /// the results in chunks of ResultPerResponse and SearchCompleted go back to the coordinator
    /// with the search's UniqueId, sent together when the handler ends so that they arrive in this
    /// order: the coordinator ends the search at SearchCompleted.
    /// </summary>
    public class SearchContactHistoryHandler : IHandleMessages<SearchContactHistoryRequest>
    {
        private readonly IBus _bus;
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchContactHistoryHandler));

        public SearchContactHistoryHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchContactHistoryRequest message)
        {
            await _bus.Reply(new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.ContactHistory, MessageId = message.MessageId, UniqueId = message.UniqueId });
            try
            {
                List<ContactMomentDto> resultList = Search(message);
                foreach (List<ContactMomentDto> chunk in resultList.ChunkBy(HandlerSettings.ResultPerResponse))
                {
                    var response = new SearchContactHistoryResponse(chunk) { Handler = GetType().FullName, MessageId = message.MessageId }.InstantiateFrom(message);
                    await _bus.Reply(response);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            await _bus.Reply(new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.ContactHistory, MessageId = message.MessageId, UniqueId = message.UniqueId });
        }

        private List<ContactMomentDto> Search(SearchContactHistoryRequest message)
        {
            IList<ContactMoment> foundEntities;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (var cdrPersistenceManager = pm.CdrPersistenceManager())
                {
                    string query = "select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm where cm.ContactHistoryType = :type";
                    if (!string.IsNullOrWhiteSpace(message.Query))
                    {
                        query += " and (upper(cm.Subject) like :text or upper(cm.Memo) like :text or upper(cm.ContactPerson) like :text"
                            + " or upper(cm.ContactEmail) like :text or upper(cm.ContactPhoneNumber) like :text or upper(cm.CaseNumber) like :text)";
                    }
                    bool filterCheck = Global.ApplySearchFilterOption();
                    if (filterCheck)
                    {
                        query += " and cm.StartDate between :FilterStartDate and :FilterEndDate";
                    }
                    IQuery hqlQuery = cdrPersistenceManager.Session.CreateQuery(query + " order by cm.StartDate desc");
                    hqlQuery.SetParameter("type", ContactHistoryType.ContactHistory);
                    if (!string.IsNullOrWhiteSpace(message.Query))
                    {
                        hqlQuery.SetParameter("text", "%" + message.Query.Trim().ToUpperInvariant() + "%");
                    }
                    if (filterCheck)
                    {
                        Global.GetSearchFilterDate(HandlerSettings.SearchFilterOption, out DateTime filterStartDate, out DateTime filterEndDate);
                        hqlQuery.SetParameter("FilterStartDate", filterStartDate);
                        hqlQuery.SetParameter("FilterEndDate", filterEndDate);
                    }
                    hqlQuery.SetTimeout(-1);
                    foundEntities = hqlQuery.List<ContactMoment>().Distinct().ToList();
                }
            }

            var resultList = new List<ContactMomentDto>();
            if (foundEntities.Count == 0)
            {
                return resultList;
            }
            // The same rights as for the related search: all handlers, or the user, the user's
            // department, team and local groups.
            bool isUserAuthorizedForAll = Global.IsAuthroizedForAll(message);
            var localGroupPrivilegeList = new List<LocalGroupPrivilege>();
            var roleIdList = new List<string>();
            var partialAccessRoleIdList = new List<string>();
            List<string> authorizedUserIdList = isUserAuthorizedForAll
                ? new List<string>()
                : new SearchRelatedContactHistoryToEntityHandler(_bus).GetAuthorizedHandlerList(message, ref localGroupPrivilegeList, ref roleIdList, ref partialAccessRoleIdList);
            string privateFieldList = null;
            foreach (ContactMoment contactMoment in foundEntities)
            {
                if (roleIdList.Any() && !string.IsNullOrEmpty(contactMoment.RoleId) && !roleIdList.Contains(contactMoment.RoleId))
                {
                    continue;
                }
                if (isUserAuthorizedForAll || (contactMoment.Handler != null && authorizedUserIdList.Contains(contactMoment.Handler.UserId)))
                {
                    ContactMomentDto itemDto = ContactMoment.ToDto(contactMoment);
                    itemDto.Partial = true;
                    itemDto.ObjectSource = GetType().Namespace;
                    if (localGroupPrivilegeList.Count == 0 || partialAccessRoleIdList.Contains(contactMoment.RoleId)
                        || AuthorizationManager.HasPartialViewRights(localGroupPrivilegeList, itemDto.HandlerDto.UserId))
                    {
                        privateFieldList = privateFieldList ?? AuthorizationManager.GetPrivateFieldList(EntityFqdn.ContactHistory, message.UserId, GetType().Namespace);
                        itemDto = ContactMoment.ToPrivateDto(itemDto, privateFieldList);
                    }
                    resultList.Add(itemDto);
                }
            }
            return resultList;
        }
    }
}
