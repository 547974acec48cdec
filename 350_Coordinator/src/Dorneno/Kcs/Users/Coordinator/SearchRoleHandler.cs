/*
 * Answers a role search request that arrives on the bus. The handler first checks that the role
 * component is licensed. If it is, it either loads every role or builds one user's role ids from
 * three sources: direct role relationships, user-group memberships and local groups. It then loads
 * the matching roles. In every case one response goes to the user hub queue: a list sorted by name
 * on success, an empty list when nothing applies, and null when an exception is thrown.
 */
using Castle.Windsor;
using Castle.Windsor.Configuration.Interpreters;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.License.Manager;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using log4net;
using Rebus.CastleWindsor;
using Rebus.Events;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Users.Coordinator
{
    [Schema(ClassType.Handler)]
    public sealed class SearchRoleHandler : IHandleMessages<SearchRoleRequest>
    {
        /// <summary>
        /// Logger for this handler type, created once in the constructor.
        /// </summary>
        private ILog _logger;
        /// <summary>
        /// Bus used to send the response, given through the constructor and settable from outside.
        /// </summary>
        public IBus _bus { get; set; }
   
        public SearchRoleHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRoleHandler));
        }

        /// <summary>
        /// Completes only after the search and its reply have been sent, because SearchRole blocks
        /// on the send.
        /// </summary>
        public async Task Handle(SearchRoleRequest requestMessage)
        {
            // The work runs while the message is handled, so its reply can read the message context.
            await Task.Run(() => SearchRole(requestMessage));
        }

        private void SearchRole(object message)
        {
            // The request comes as object, so it is cast back here.
            SearchRoleRequest requestMessage = message as SearchRoleRequest;
                try
                {
                    // Starts empty so an unlicensed component, or a request with neither FetchAll
                    // nor a UserId, still gets a reply with an empty list rather than null.
                    List<RoleDto> roleDtoList = new List<RoleDto>();
                    using (var kcsLicenseManager = new KcsLicenseManager())
                    {
                        // Any result other than OK skips all queries and leaves the list empty.
                        if (kcsLicenseManager.IsLicensed("Dorneno.Kcs.SystemComponents.Role") ==
                            LicenseAuthenticationResult.OK)
                        {
                            using (var persitenceManager = new PersistenceManager())
                            {
                                using (var cachedPersistenceManager = persitenceManager.CachePersistenceManager())
                                {
                                    // FetchAll wins over UserId; when it is set the user id is
                                    // ignored for the lookup.
                                    if (requestMessage.FetchAll)
                                    {
                                        _logger.Debug("Getting all roles");

                                        var roleQuery = cachedPersistenceManager.Session.CreateQuery(
                                            "select r from Dorneno.Kcs.Users.Entities.Role r");
                                        roleQuery.SetTimeout(-1);
                                        // Distinct drops duplicate entities from the query result
                                        // before they are mapped to DTOs.
                                        roleDtoList = Role.ToDto(roleQuery.List<Role>().Distinct().ToList());
                                        _logger.DebugFormat("Found role: {0}", roleDtoList.Count);
                                    }
                                    else if (!string.IsNullOrEmpty(requestMessage.UserId))
                                    {
                                        // Collects role ids from all three sources. Duplicates are
                                        // allowed here and removed later. For example, direct
                                        // roles A,B, group roles B,C and local-group role C give
                                        // A,B,B,C,C, which becomes A,B,C.
                                        List<string> roleIds = new List<string>();
                                        _logger.DebugFormat("Getting user role id(s) for user id: {0}", requestMessage.UserId);
                                        var roleRelationshipQuery = cachedPersistenceManager.Session.CreateQuery(
                                            "select rlt from Dorneno.Kcs.Users.Entities.RoleRelationship rlt where rlt.UserId =:userId");
                                        roleRelationshipQuery.SetTimeout(-1);
                                        roleRelationshipQuery.SetParameter("userId", requestMessage.UserId);
                                        List<RoleRelationship> roleRelationshipList = roleRelationshipQuery.List<RoleRelationship>().Distinct().ToList();
                                        // A user with no direct role relationships adds nothing
                                        // here, but the group lookups below still run.
                                        if (roleRelationshipList != null && roleRelationshipList.Any())
                                        {
                                            roleIds.AddRange(roleRelationshipList.Select(r => r.RoleId).ToList());
                                            _logger.DebugFormat("Found user role id(s): {0}", roleRelationshipList.Count);
                                        }

                                        _logger.DebugFormat("Getting usergroup role id(s) for user id: {0}", requestMessage.UserId);
                                        var userUsergroupQuery = cachedPersistenceManager.Session.CreateQuery(
                                            "select rlt from Dorneno.Kcs.Users.Entities.UserUserGroupRelationship rlt where rlt.UserId =:userId");
                                        userUsergroupQuery.SetTimeout(-1);
                                        userUsergroupQuery.SetParameter("userId", requestMessage.UserId);
                                        List<UserUserGroupRelationship> userUserGroupList = userUsergroupQuery.List<UserUserGroupRelationship>().Distinct().ToList();
                                        // The group-based role query runs only when the user
                                        // belongs to at least one user group, so no empty id list
                                        // is bound.
                                        if (userUserGroupList != null && userUserGroupList.Any())
                                        {
                                            roleRelationshipQuery = cachedPersistenceManager.Session.CreateQuery(
                                            "select rlt from Dorneno.Kcs.Users.Entities.RoleRelationship rlt where rlt.UserGroupId in (:userGroupIds)");
                                            roleRelationshipQuery.SetTimeout(-1);
                                            // Binds the group ids of all the user's memberships as
                                            // the IN list for one query.
                                            roleRelationshipQuery.SetParameterList("userGroupIds", userUserGroupList.Select(ug => ug.UserGroupId).ToList());
                                            roleRelationshipList = roleRelationshipQuery.List<RoleRelationship>().Distinct().ToList();
                                            if (roleRelationshipList != null && roleRelationshipList.Any())
                                            {
                                                roleIds.AddRange(roleRelationshipList.Select(r => r.RoleId).ToList());
                                                _logger.DebugFormat("Found usergroup role id(s): {0}", roleRelationshipList.Count);
                                            }
                                        }

                                        _logger.DebugFormat("Getting localgroup role id(s) for user id: {0}", requestMessage.UserId);
                                        // Local group ids come back as one comma-separated string;
                                        // an empty or null result skips this source.
                                        string localGroupIds = AuthorizationManager.GetLocalUserGroupIds(requestMessage.UserId);

                                        if (!string.IsNullOrEmpty(localGroupIds))
                                        {
                                            roleRelationshipQuery = cachedPersistenceManager.Session.CreateQuery(
                                            "select rlt from Dorneno.Kcs.Users.Entities.RoleRelationship rlt where rlt.UserGroupId in (:userGroupIds)");
                                            roleRelationshipQuery.SetTimeout(-1);
                                            // Splitting on commas alone keeps any spaces around
                                            // the ids. "g1, g2" binds "g1" and " g2".
                                            roleRelationshipQuery.SetParameterList("userGroupIds", localGroupIds.Split(',').ToList());
                                            roleRelationshipList = roleRelationshipQuery.List<RoleRelationship>().Distinct().ToList();
                                            if (roleRelationshipList != null && roleRelationshipList.Any())
                                            {
                                                roleIds.AddRange(roleRelationshipList.Select(r => r.RoleId).ToList());
                                                _logger.DebugFormat("Found localgroup role id(s): {0}", roleRelationshipList.Count);
                                            }

                                            // This de-duplication runs only when local groups
                                            // exist. The Distinct on the bound id list further
                                            // down covers the other case.
                                            roleIds = roleIds.Distinct().ToList();
                                        }


                                        // No ids from any source leaves the empty list, so the
                                        // user gets an empty reply instead of a query with an
                                        // empty IN list.
                                        if (roleIds.Any())
                                        {

                                            _logger.DebugFormat("Getting role for user id: {0}", requestMessage.UserId);
                                            var roleQuery = cachedPersistenceManager.Session.CreateQuery(
                                                "select r from Dorneno.Kcs.Users.Entities.Role r where r.Id in (:roleIds)");
                                            roleQuery.SetTimeout(-1);
                                            // Distinct again, so a role reached through several
                                            // relationships is bound only once.
                                            roleQuery.SetParameterList("roleIds", roleIds.Distinct().ToList());
                                            roleDtoList = Role.ToDto(roleQuery.List<Role>().Distinct().ToList());
                                            _logger.DebugFormat("Found role: {0}", roleDtoList.Count);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Blocks this worker until the reply is sent, so a send failure is caught
                    // below like any query failure.
                    SendSearchRoleResponse(roleDtoList, requestMessage).GetAwaiter().GetResult();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    // Null, rather than an empty list, is what tells the receiver that the search
                    // failed.
                    SendSearchRoleResponse(null, requestMessage).GetAwaiter().GetResult();
                }
                
        }

        /// <summary>
        /// Builds the response from the request and sends it to the user hub queue. A null list
        /// passes through unchanged.
        /// </summary>
        private async Task SendSearchRoleResponse(List<RoleDto> roleDtoList, SearchRoleRequest requestMessage)
        {
            if (roleDtoList != null && roleDtoList.Any())
            {
                // Sorts by Name in ascending order. A null or empty list is left as it is.
                roleDtoList = roleDtoList.OrderBy(r => r.Name).ToList();
            }

            SearchRoleResponse searchRoleResponse = new SearchRoleResponse()
            {
                RoleDtoList = roleDtoList
            };
            // Records which handler produced the response by its full type name.
            searchRoleResponse.Handler = this.GetType().FullName;
            searchRoleResponse.SessionId = requestMessage.SessionId;
            searchRoleResponse.UserId = requestMessage.UserId;
            // The correlation id header of the message being handled becomes the response
            // MessageId, so the requester can match the reply. The Headers indexer throws if that
            // header is missing.
            searchRoleResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            // The returned object replaces the one built above, so whatever InstantiateFrom
            // returns is what gets sent.
            searchRoleResponse =
                searchRoleResponse.InstantiateFrom<SearchRoleRequest, SearchRoleResponse>(requestMessage);
            
            // Sends to the USER hub queue instead of replying to the sender's return address.
            await AldevikBus.Send(_bus, HubQueueName.USER, searchRoleResponse);
        }
    }
}
