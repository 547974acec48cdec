/*
 * Handles a request to find the contact history linked to one object, and replies on the request's
 * ReturnAddress. Handle sends a search-started notice, runs the search and then sends a
 * search-completed notice. The search resolves the lookup id, loads at most the five newest
 * matching contact moments through the CDR persistence manager, and filters them by the caller's
 * authorization. It then converts them to DTOs, masks private fields where required and sends the
 * results in chunks. The isSearchStartedMessageSent field ties the two notices together, so a
 * completed notice follows only a started one, including on the error path.
 */
using log4net;
using Newtonsoft.Json;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Users.Dtos;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Transport;
using Rebus.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Threading.Tasks;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// One handler instance keeps the started flag between the notice sends, so the started and
    /// completed sends for a message must run in order on that instance.
    /// </summary>
    public class SearchRelatedContactHistoryToEntityHandler : IHandleMessages<SearchRelatedContactHistoryToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger = default(ILog);
        public IBus Bus
        {
            get { return _bus; }
        }
        public SearchRelatedContactHistoryToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedContactHistoryToEntityHandler));
        }
        /// <summary>
        /// This is set just before the started notice goes out and cleared just before the
        /// completed notice goes out, so each started notice gets at most one completed notice.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        
        /// <summary>
        /// Nothing is sent when SearchRelatedObject is null or the object type maps to a Task. Any
        /// exception is logged and reported to ReturnAddress as a business exception message, and
        /// the completed notice is then sent only if the started notice already went out.
        /// </summary>
        public async Task Handle(SearchRelatedContactHistoryToEntity message)
        {
            try
            {
                if (message.SearchRelatedObject != null && IsSearchRelatedContactHistoryValid(message.SearchRelatedObject.ObjectType))
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedContactHistory(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (Bus != null)
                {
                    var errMessage = ExceptionTransmitter.GetMessageUsingException<ContactHistoryBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, message.ReturnAddress, errMessage);
                    // This closes the started/completed pair even after a failure. If the
                    // exception came before the started send, the flag is false and no notice is
                    // sent.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// A response is sent only when at least one DTO survives every filter. An empty result
        /// sends nothing beyond the notices.
        /// </summary>
        private async Task SearchRelatedContactHistory(SearchRelatedContactHistoryToEntity requestMessage)
        {
            _logger.Debug("Start: SearchRelatedContactHistory with userId: " + requestMessage.UserId);
            List<BaseDto> resultList = new List<BaseDto>();
            if (requestMessage.SearchRelatedObject != null)
            {
                IList<ContactMoment> foundEntities;
                // tid stays in scope after the persistence blocks because the EmailForProcessing
                // filter below compares object ids against the same value.
                string tid = string.Empty;
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = pm.CdrPersistenceManager())
                    {
                        // Email sources from the receive and EWS channels are looked up by
                        // ExtendedId, and every other source by ObjectId. ObjectSource is lowered
                        // before the ignore-case compare, and a null ObjectSource falls back to
                        // ObjectId.
                        if (!string.IsNullOrEmpty(requestMessage.SearchRelatedObject.ExtendedId) && (string.Equals(requestMessage.SearchRelatedObject.ObjectSource?.ToLowerInvariant(),"Dorneno.Kcs.Email.Receive",StringComparison.OrdinalIgnoreCase)||string.Equals(requestMessage.SearchRelatedObject.ObjectSource?.ToLowerInvariant(),"Dorneno.Kcs.Email.EWS",StringComparison.OrdinalIgnoreCase)))
                        {tid = requestMessage.SearchRelatedObject.ExtendedId;}
                        else
                        {tid = requestMessage.SearchRelatedObject.ObjectId;}
                        foundEntities = GetContactHistories(tid, cdrPersistenceManager);
                    }
                }
                if (foundEntities != null && foundEntities.Count > 0)
                {
                    // When the user is authorized for all, the handler list stays empty and the
                    // role lists stay empty too, so neither the role filter nor the handler check
                    // below narrows anything.
                    bool isUserAuthroizedForAll = Global.IsAuthroizedForAll(requestMessage);
                    List<LocalGroupPrivilege> localGroupPrivilegeList = new List<LocalGroupPrivilege>();
                    List<string> roleIdList = new List<string>();
                    List<string> partialAccessRoleIdList = new List<string>();
                    List<string> authorizedUserIdList = isUserAuthroizedForAll
                        ? new List<string>()
                        : GetAuthorizedHandlerList(requestMessage, ref localGroupPrivilegeList, ref roleIdList, ref partialAccessRoleIdList);
                    // roleIdList is filled only when the user can manage a local group. A moment
                    // then survives if it has no RoleId or its RoleId is in the allowed list.
                    if (roleIdList.Any())
                    {
                        foundEntities = foundEntities.Where(x => string.IsNullOrEmpty(x.RoleId) || roleIdList.Contains(x.RoleId)).ToList();
                    }

                    foreach (Entities.ContactHistory contactHistory in foundEntities)
                    {
                        //Check whether the logged in user is has access for current handler base on userId, departmentId, group authorization and other rights and then set flags (Partial = true) to restrict privacy info.
                        if (isUserAuthroizedForAll || (contactHistory.Handler != null && authorizedUserIdList.Any() && authorizedUserIdList.Contains(contactHistory.Handler.UserId)))
                        {
                            ContactMomentDto itemDto = ContactMoment.ToDto(contactHistory);
                            itemDto.Partial = true;
                            itemDto.ObjectSource = GetType().Namespace;
                            // Private-field masking applies when the user has no local-group
                            // privileges at all, when the moment's RoleId grants partial access,
                            // or when HasPartialViewRights holds for the moment's handler.
                            // Otherwise the DTO keeps Partial set but is not passed through
                            // ToPrivateDto.
                            bool authorizedToViewContactHistory =
                                partialAccessRoleIdList.Contains(contactHistory.RoleId) ||
                                AuthorizationManager.HasPartialViewRights(localGroupPrivilegeList, itemDto.HandlerDto.UserId);
                            if ((localGroupPrivilegeList.Count == 0) || authorizedToViewContactHistory)
                            {
                                string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.ContactHistory, requestMessage.UserId, GetType().Namespace);
                                itemDto = ContactMoment.ToPrivateDto(itemDto, privateFieldList);
                            }
                            resultList.Add(itemDto);
                        }
                    }
                }

                // For EmailForProcessing objects, only moments that carry an object whose ObjectId
                // equals tid are kept. When tid came from ExtendedId, that is the value being
                // matched.
                if (StringFunctions.ToEntityFqdn(requestMessage.SearchRelatedObject.ObjectType) == EntityFqdn.EmailForProcessing)
                {
                    resultList = ParseContactHistoryList(resultList, tid);
                }
                if (resultList != null && resultList.Count > 0)
                {
                    await SendResponseMessage(resultList, requestMessage);
                }
            }
            _logger.Debug("End: SearchRelatedContactHistory " + requestMessage.UserId);
        }
        /// <summary>
        /// The first SQL query gets the distinct ContactMoment ids related to objectId. The HQL
        /// query then loads those moments in batches of 500 ids. For example, 1,200 ids run three
        /// batches (500, 500, 200) and give up to 15 rows, which the final sort cuts to the five
        /// newest by StartDate.
        /// </summary>
        private List<ContactMoment> GetContactHistories(string objectId, IPersistenceManager cdrPersistenceManager)
        {
            List<ContactMoment> entities = new List<ContactMoment>();
            var sqlQuery1 = cdrPersistenceManager.Session.CreateSQLQuery("select mr.ContactMomentId from ContactObject cb left join MomentObjectRelationship mr on mr.ContactObjectId = cb.ContactObjectId where cb.ObjectId =:objectId");
            sqlQuery1.SetParameter<string>("objectId", objectId);
            sqlQuery1.SetTimeout(-1);
            List<string> relatedEntitiesIds = sqlQuery1.List<string>().Distinct().ToList();

            _logger.DebugFormat("Total relation {0} against ObjectId {1}", relatedEntitiesIds.Count, objectId);
            if (relatedEntitiesIds.Any())
            {
                var tempCounter = 0;
                // When the search filter option is on, the HQL is replaced by a version that also
                // limits StartDate to the range that GetSearchFilterDate derives from
                // HandlerSettings.SearchFilterOption. The date parameters are bound once and
                // reused in every batch.
                var filterCheck = Global.ApplySearchFilterOption();
                string query = @"select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.Id in (:Ids) and cm.ContactHistoryType = :ChType order by cm.StartDate desc";
                var countQuery = cdrPersistenceManager.Session.CreateQuery(query);
                if (filterCheck)
                {
                    query = @"select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.Id in (:Ids) and cm.ContactHistoryType = :ChType and cm.StartDate between :FilterStartDate and :FilterEndDate order by cm.StartDate desc";
                    countQuery = cdrPersistenceManager.Session.CreateQuery(query);
                    Global.GetSearchFilterDate(HandlerSettings.SearchFilterOption, out DateTime FilterStartDate, out DateTime FilterEndDate);
                    countQuery.SetParameter<DateTime>("FilterStartDate", FilterStartDate);
                    countQuery.SetParameter<DateTime>("FilterEndDate", FilterEndDate);
                }

                while (tempCounter < relatedEntitiesIds.Count)
                {
                    countQuery.SetTimeout(-1);
                    // SetMaxResults(5) applies per batch of 500 ids, so each loop pass returns at
                    // most the five newest ContactHistory rows of that batch, as the type is filtered
                    // in the query.
                    countQuery.SetMaxResults(5);
                    countQuery.SetParameter("ChType", Dtos.ContactHistoryType.ContactHistory);
                    countQuery.SetParameterList("Ids", relatedEntitiesIds.Skip(tempCounter).Take(500).ToList());
                    
                    // The type is checked again in memory after the query, so only
                    // ContactHistory-type moments reach the result.
                    List<ContactMoment> returnList = countQuery.List<ContactMoment>().Where(c => c.ContactHistoryType == Dtos.ContactHistoryType.ContactHistory).ToList();
                    if (returnList.Any())
                    { entities.AddRange(returnList); }
                    tempCounter += 500;
                }
                if (entities.Any())
                { entities = entities.OrderByDescending(c => c.StartDate).Take(5).ToList(); }
            }
            return entities.ToList();
        }

        /// <summary>
        /// Items that are not ContactMomentDto, or that have no ObjectDtos, are dropped. The break
        /// ensures a moment is added once even if several of its objects match.
        /// </summary>
        private List<BaseDto> ParseContactHistoryList(List<BaseDto> contactHistoryList, string objectId)
        {
            List<BaseDto> filteredList = new List<BaseDto>();
            if (contactHistoryList != null && contactHistoryList.Any())
            {
                foreach (BaseDto item in contactHistoryList)
                {
                    ContactMomentDto contactHistoryDto = item as ContactMomentDto;
                    if (contactHistoryDto != null && contactHistoryDto.ObjectDtos != null && (contactHistoryDto.ObjectDtos.Any()))
                    {
                        foreach (ContactObjectDto objectDto in contactHistoryDto.ObjectDtos)
                        {
                            if (objectDto.ObjectId == objectId)
                            {
                                filteredList.Add(item);
                                break;
                            }
                        }
                    }
                }
            }
            return filteredList;
        }

        /// <summary>
        /// The list starts with the caller's own id, so the result is never empty. The ref lists
        /// are replaced or filled only when the user can manage a local group, and the caller reads
        /// them back afterwards. Duplicates from overlapping department, team and local-group
        /// sources are removed at the end.
        /// </summary>
        internal List<string> GetAuthorizedHandlerList(Message message, ref List<LocalGroupPrivilege> localGroupPrivileges, ref List<string> roleIdList, ref List<string> partialAccessRoleIdList)
        {
            List<string> employeeIdList = new List<string>();
            employeeIdList.Add(message.UserId);

            if (Global.IsAuthorizedForMyDepartmen(message))
            {
                //Get the dep of this employee
                string employeeDepartmentId = Global.GetDepartmentIdOfEmployee(message.UserId);
                if (!string.IsNullOrEmpty(employeeDepartmentId))
                {
                    List<string> departmentEmployeeIdList = Global.GetEmployeeIdListFromDepartment(employeeDepartmentId);
                    if (departmentEmployeeIdList != null && departmentEmployeeIdList.Any())
                    {
                        // The caller's id is swapped for the whole department list. It stays in
                        // the result only if the department lookup returns it.
                        employeeIdList.Remove(message.UserId);
                        employeeIdList.AddRange(departmentEmployeeIdList);
                    }
                }
            }

            if (Global.IsUserAuthorizeForManageMyTeam(message))
            {
                _logger.Debug("Getting My team contacthistory list");
                List<string> myTeamEmployeeList = Global.GetEmployeeIdListFromManagerId(message.UserId);
                if (myTeamEmployeeList != null && myTeamEmployeeList.Any())
                {
                    foreach (string employeeId in myTeamEmployeeList)
                    {
                        if (employeeIdList.Any(x => x != employeeId))
                        {
                            employeeIdList.Add(employeeId);
                        }
                    }
                }
            }
            if (Global.IsUserAuthorizeForCanManageLocalGroup(message))
            {
                _logger.Debug("Getting other team members contacthistory list");
                // This replaces the caller's list object with the looked-up one, which may be
                // null. The caller then reads Count on localGroupPrivilegeList.
                localGroupPrivileges = Global.GetLocalGroupPrivilegeListFromUserId(message.UserId);
                if (localGroupPrivileges != null && localGroupPrivileges.Any())
                {
                    employeeIdList.AddRange(localGroupPrivileges.Select(x => x.UserId));
                }
                // This fills the role lists the search uses: roleIdList for the RoleId filter and
                // partialAccessRoleIdList for choosing partial views.
                Global.SetAllowedRoleIdList(message.UserId, ref roleIdList, ref partialAccessRoleIdList);
            }
            if (employeeIdList.Any())
            {
                employeeIdList = employeeIdList.Distinct().ToList();
            }
            return employeeIdList;
        }

        /// <summary>
        /// Only the Task entity type blocks the search. A null or empty type is allowed.
        /// </summary>
        private bool IsSearchRelatedContactHistoryValid(string contentType)
        {
            bool searchRelated = true;
            if (!string.IsNullOrEmpty(contentType) && StringFunctions.ToEntityFqdn(contentType) == EntityFqdn.Task)
            {
                searchRelated = false;
            }
            return searchRelated;
        }

        private async Task SendResponseMessage(List<BaseDto> contactHistoryDtoList, SearchRelatedContactHistoryToEntity requestMessage)
        {
            // Results are split by HandlerSettings.ResultPerResponse, and each chunk goes out as
            // its own SearchRelatedResponse to the same ReturnAddress.
            List<List<BaseDto>> splittedDtosList = contactHistoryDtoList.ChunkBy(HandlerSettings.ResultPerResponse).ToList();

            foreach (var splittedDtos in splittedDtosList)
            {
                var responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedContactHistoryToEntity, SearchRelatedResponse>(requestMessage);

                responseMessage.Handler = GetType().FullName;
                // The MessageId is taken from the Rebus correlation-id header of the message being
                // handled. This needs MessageContext.Current, so the send must run inside the
                // handler's message context.
                responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = splittedDtos;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;

                responseMessage.ResponseEntityType = EntityFqdn.ContactHistory;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }
        private async Task SendSearchStartedNotification(SearchRelatedContactHistoryToEntity requestMessage)
        {
            var searchStartedMessage = new SearchStarted();
            searchStartedMessage.Handler = GetType().FullName;
            searchStartedMessage.ContentType = EntityFqdn.ContactHistory;
            searchStartedMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            searchStartedMessage.UniqueId = requestMessage.UniqueId;
            SearchStarted tempSearchStartedMessage = searchStartedMessage.InstantiateFrom(requestMessage);
            // The flag is set before the send is awaited, so if the send throws, the catch in
            // Handle still sends the completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, tempSearchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedContactHistoryToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompletedMessage = new SearchCompleted();
                searchCompletedMessage.Handler = GetType().FullName;
                searchCompletedMessage.ContentType = EntityFqdn.ContactHistory;
                searchCompletedMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                searchCompletedMessage.UniqueId = requestMessage.UniqueId;
                SearchCompleted tempSearchCompletedMessage = searchCompletedMessage.InstantiateFrom(requestMessage);

                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, tempSearchCompletedMessage);
            }
        }
    }
}
